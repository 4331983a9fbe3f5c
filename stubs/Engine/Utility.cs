// Stand-in for the Engine.Utility library: its namespace only, as no type of it is used (an assembly shows a namespace only through a type in it).
namespace Engine.Utility
{
    internal static class NamespaceMarker
    {
    }
}
