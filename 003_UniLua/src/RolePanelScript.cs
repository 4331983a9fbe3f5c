using UnityEngine;

/// <summary>
/// The role screen; DefaultSelectTagType is the tab it opens on.
/// </summary>
public class RolePanelScript : MonoBehaviour
{
    public RolePanelTagType DefaultSelectTagType;
}
