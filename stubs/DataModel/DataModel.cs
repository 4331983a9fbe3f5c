// Stand-in for the DataModel library: its namespace only, as no type of it is used.
namespace DataModel
{
}
