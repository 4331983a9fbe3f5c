// Stand-in for the Cinema Director plugin: its namespace only, as no type of it is used.
namespace CinemaDirector
{
}
