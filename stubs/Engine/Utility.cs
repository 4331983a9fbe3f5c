// Stand-in for the Engine.Utility library: its namespace only, as no type of it is used.
namespace Engine.Utility
{
}
