using System;

// 英雄数据工具: what the design tables say of a hero.
public static class RoleDataMG
{
    // The ActorAdvanced row of the actor at that star: 100800000 + (the part of the id above 100109000 + the part
    // above 100100000, at most 500) * 100 + the star, as the role screen builds it.
    public static int GetActorAdvancedIdByEvolveStar(int configId, int evolveStar)
    {
        return 100800000 + (Math.Max(configId - 100109000, 0) + Math.Min(configId - 100100000, 500)) * 100 + evolveStar;
    }
}
