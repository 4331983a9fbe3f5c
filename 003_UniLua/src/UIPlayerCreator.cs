using UnityEngine;

/// <summary>
/// An actor shown on a screen (the hero of the role screen): the combat's actor on the UI layer.
/// </summary>
public class UIPlayerCreator : PlayerCreator
{
    public override iCombatInstance CreateIns(RoleData role, Transform parent)
    {
        iCombatInstance instance = base.CreateIns(role, parent);
        instance.GetComponentInChildren<DBAnimator>().changeLayer("UILayer");
        return instance;
    }
}
