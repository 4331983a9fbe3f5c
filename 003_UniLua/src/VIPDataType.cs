/// <summary>
/// Which VIP value IVIPController.GetVIPData returns.
/// </summary>
public enum VIPDataType
{
    /// <summary>
    /// Members take values by declared position from 0, so CurrentVIPLevel is 0, the enum's default
    /// value; inserting a member shifts the numbers of all that follow it.
    /// </summary>
    CurrentVIPLevel,
    CurrentVIPExp,
    CrystalNeedded,
    LuckyDrawFreeTimes,
    ExcavationFreeTimeNormal,
    ExcavationFreeTimeSilver,
    ExcavationFreeTimeGold,
    BuyPhysicalTimes,
    MaxNumOfFriends,
    TeamFreeSlotNum,
    GemSyntSucRateIncreaseValue,
    GemMountCostReducePercent,
    TestFieldEnterTimes,
    ArenaFreeEnterTimes,
    RefiningElemetMultiple,
    BroadcastWhenEnterGame,
    VIPGiftBagID,
    BraveMazeMaxEnterTimes,
    EquipAutoStrenghenOpen,
    GemAutoSynthesisOpen,
    TestFieldBuyTimes,
    BraveMazeMaxBuyTimes,
    DigGoldDayTime,
    WorldBoosTimes,
    LevelMopupCD,
    /// <summary>
    /// The last member, with value 25.
    /// </summary>
    ArcadeOneKeyMopup
}
