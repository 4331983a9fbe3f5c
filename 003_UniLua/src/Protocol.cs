// 协议: the namespace CombatSystem.cs imports; none of its types is used.
namespace Protocol
{
}
