/// <summary>
/// Level modes with explicit values from 1 to 22 that leave gaps; the four LEVEL_MODE_ names are
/// aliases equal to Arcade (4), Challenge (11), Yuanzheng (19) and GuildBoss (22).
/// </summary>
public enum LevelMode
{
    Normal = 1,
    Elite = 2,
    Arcade = 4,
    Legend = 6,
    GoblinChallenge = 7,
    GiantChallenge = 8,
    Challenge = 11,
    StrengthenStone = 13,
    Gem = 14,
    Experience = 15,
    WorldBoss = 16,
    Arena = 17,
    Yuanzheng = 19,
    FriendChallange = 21,
    GuildBoss = 22,
    // The names the level's team choice goes by.
    LEVEL_MODE_ARCADE = Arcade,
    LEVEL_MODE_CHALLENGE = Challenge,
    LEVEL_MODE_YUANZHENG = Yuanzheng,
    LEVEL_MODE_GUILD_BOSS = GuildBoss
}
