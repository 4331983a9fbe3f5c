// Stand-in for the lx library: its namespace only, as no type of it is used (an assembly shows a namespace only through a type in it).
namespace lx
{
    internal static class NamespaceMarker
    {
    }
}
