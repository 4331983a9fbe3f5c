using UnityEngine;

// 关卡失败: the lost level's screen; OK leaves the level.
public class LevelLosePanelLogic : MonoBehaviour
{
    public GameObject OkBtn;

    void Start()
    {
        UIEventListener.Get(OkBtn).onClick = OnOk;
    }

    private void OnOk(GameObject go)
    {
        ClientLogic.Ins.SendEventToLogic(CombatEvent.Leave_Level);
    }
}
