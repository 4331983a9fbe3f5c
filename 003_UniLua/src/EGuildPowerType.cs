/// <summary>
/// Eleven guild power kinds with implicit values 0 to 10; MemberApproval is zero.
/// </summary>
public enum EGuildPowerType
{
    MemberApproval,
    MemberExpel,
    MemberPromote,
    MemberDemotion,
    QuitGuild,
    DismissGuild,
    EditNotice,
    UpgradeGuild,
    UpgradeEvent,
    TransferPower,
    EditRecruit
}
