using UnityEngine;

/// <summary>
/// An actor shown on a screen (the hero of the role screen): the combat's actor on the UI layer.
/// </summary>
public class UIPlayerCreator : PlayerCreator
{
    public override iCombatInstance CreateIns(RoleData role, Transform parent)
    {
        iCombatInstance instance = base.CreateIns(role, parent);
        // The screen may be hidden under another (a bag refresh still reaches it).
        instance.GetComponentsInChildren<DBAnimator>(true)[0].changeLayer("UILayer");
        return instance;
    }
}
