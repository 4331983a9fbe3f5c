/// <summary>
/// Game event kinds. The members from Default through StrengthLevelUpAllEquip take implicit values
/// 0 to 44 in declaration order, so inserting or reordering one of them shifts every later value.
/// RechargeRokenToady is set explicitly to 101 and HeroNumsChanged to 104. That leaves 45 to 100,
/// 102 and 103 unnamed, so casting any of those numbers gives a value with no name.
/// </summary>
public enum GameEventType
{
    Default,
    LevelUpCorps,
    LevelUpVIP,
    LevelUpTalent,
    StrengthHeroTimes,
    UpGradeHeroTimes,
    RechargeToken,
    OwnToken,
    ConsumeToken,
    ConsumeTokenFromZeroOn,
    StrengthLevelUpEquip,
    StrengthEquipTimes,
    UpgradeEquipTimes,
    ReformEquipTimes,
    ReformStrengthEquipTimes,
    SyntheticJewelTimes,
    FixJewelTimes,
    GainAppointedItem,
    GainAppointedQualityEquip,
    WearAppointedQualityEquip,
    UseAppointItem,
    UpFightingCapacity,
    KilledMonster,
    KilledMonsterFromZeroOn,
    KilledAppointedMonster,
    ChallengeAppointedLevel,
    PassAppointedLevel,
    PassAppointedLevelFromZeroOn,
    WonLevelStar,
    ChallengeTrialsLevelContinuous,
    LoginContinuous,
    LoginVIPUser,
    AddFriends,
    OwnFriends,
    StealPhysicalTimes,
    CreateOrAddGuild,
    OwnGuildContribution,
    UseGuildContribution,
    OwnChallengePoint,
    UseChallengePoint,
    OutToFightHero,
    JumpToAppointUI,
    RewardMainQuest,
    LevelUpAllTalent,
    StrengthLevelUpAllEquip,
    RechargeRokenToady = 101,
    HeroNumsChanged = 104
}
