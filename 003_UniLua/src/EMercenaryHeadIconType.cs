/// <summary>
/// Two head icon kinds: EN_MHI_SYSTEM is 0 and EN_MHI_HERO is 1.
/// </summary>
public enum EMercenaryHeadIconType
{
    EN_MHI_SYSTEM,
    EN_MHI_HERO
}
