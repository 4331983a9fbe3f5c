// Stand-in for the Cinema Director plugin: its namespace only, as no type of it is used (an assembly shows a namespace only through a type in it).
namespace CinemaDirector
{
    internal static class NamespaceMarker
    {
    }
}
