// 平台: the namespace AchievementData.cs imports; none of its types is used.
namespace Platform
{
}
