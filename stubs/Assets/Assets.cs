// Stand-in for the Assets.script.Common namespace the role screen imports: its namespace only, as no type of it is used (an assembly shows a namespace only through a type in it).
namespace Assets.script.Common
{
    internal static class NamespaceMarker
    {
    }
}
