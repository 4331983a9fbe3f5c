// What ActorUtility.IsSameTeamActor answers for two actors in the combat (-1 when one is not).
public enum SameTeamType
{
    STT_OppositeTeam = 0,
    STT_SameTeam = 1
}
