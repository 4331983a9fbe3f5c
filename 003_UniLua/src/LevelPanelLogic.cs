using UnityEngine;

/// <summary>
/// The level select screen; ShouldShowMainUI asks it to bring the main screen back when it closes.
/// </summary>
public class LevelPanelLogic : MonoBehaviour
{
    public bool ShouldShowMainUI;
}
