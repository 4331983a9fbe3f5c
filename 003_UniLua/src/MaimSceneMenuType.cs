/// <summary>
/// Main scene menu entries numbered from 1, because Wujinzhita is set to 1 and the rest follow in
/// order; Yuanzheng is 41 and count is 42, one more than the last entry. Zero has no name.
/// </summary>
public enum MaimSceneMenuType
{
    Wujinzhita = 1,
    Kuangkeng,
    Jinjichang,
    Shilianchang,
    JiuGuan,
    BraveMaze,
    Store,
    Charge,
    Role,
    Guild,
    Blacksmith,
    Friend,
    Risk,
    Rank,
    Log,
    Achievement,
    Settting,
    RongLu,
    SystemFirstHero,
    SystemSecondHero,
    SystemThirdHero,
    SystemFourth,
    SystemGemcombine,
    SystemGemMount,
    SystemStrength,
    SystemEvolve,
    SystemReform,
    SystemTraining,
    RoleSkill,
    BraveMazeJuRen,
    RoleEvolve,
    Prayer,
    MysteryStore,
    LostZone,
    GemMaze,
    WorldBoss,
    Bag,
    Quset,
    FinalSkill,
    Coliseum,
    Yuanzheng,
    count
}
