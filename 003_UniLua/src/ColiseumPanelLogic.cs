using UnityEngine;

/// <summary>
/// The coliseum screen.
/// </summary>
public class ColiseumPanelLogic : MonoBehaviour
{
    public static void LoadDataFromSrv()
    {
        UiFactory.Ins.ShowUI(UiPrefabName.ColiseumPanel, true, true, UIEffectType.SwitchIn);
    }
}
