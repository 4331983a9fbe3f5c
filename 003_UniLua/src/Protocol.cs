/// <summary>
/// The namespace CombatSystem.cs imports; none of its types is used.
/// </summary>
namespace Protocol
{
}
