using System.Collections.Generic;

/// <summary>
/// The arcade's line-up.
/// </summary>
public class ArcadeData
{
    public bool isInArcade;
    public List<RoleData> choosedRole = new List<RoleData>();
}
