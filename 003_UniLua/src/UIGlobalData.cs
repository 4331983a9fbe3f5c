/// <summary>
/// Sizes the hero screens share.
/// </summary>
public static class UIGlobalData
{
    // A hero has at most this many stars.
    public const int ms_iHeroStarMaxNum = 5;
    // The scale of a star on a hero's icon.
    public const float ms_fHeroPanelIconStarSize = 20f;
    // The scale of a star on the hero attribute screen.
    public const float ms_fHeroAttributeInfoPanelStarSize = 30f;
}
