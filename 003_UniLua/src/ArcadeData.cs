using System.Collections.Generic;

// 街机数据: the arcade's line-up.
public class ArcadeData
{
    public bool isInArcade;
    public List<RoleData> choosedRole = new List<RoleData>();
}
