/// <summary>
/// The namespace AchievementData.cs imports; none of its types is used.
/// </summary>
namespace Platform
{
}
