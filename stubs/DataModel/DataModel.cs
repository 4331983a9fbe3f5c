// Stand-in for the DataModel library: its namespace only, as no type of it is used (an assembly shows a namespace only through a type in it).
namespace DataModel
{
    internal static class NamespaceMarker
    {
    }
}
