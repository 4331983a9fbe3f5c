// Stand-in for the HighlightingSystem plugin: its namespace only, as no type of it is used (an assembly shows a namespace only through a type in it).
namespace HighlightingSystem
{
    internal static class NamespaceMarker
    {
    }
}
