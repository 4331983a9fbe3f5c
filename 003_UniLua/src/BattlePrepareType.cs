// Which mode's opponent a battle is prepared against; any other value means the challenge (DataCenter.enemyPlayer).
public enum BattlePrepareType
{
    Yuanzheng = 1,
    Friend,
    GuildBoss,
}
