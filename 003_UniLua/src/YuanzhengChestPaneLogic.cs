using UnityEngine;

/// <summary>
/// The chest of a cleared expedition floor.
/// </summary>
public class YuanzhengChestPaneLogic : MonoBehaviour
{
    public GameObject CloseBtn;

    // Chest key: the floor's level config id plus 400000.
    private int m_ChestId;

    void Start()
    {
        UIEventListener.Get(CloseBtn).onClick = OnCloseBtnClick;
    }

    public void setLevelData(int chestId)
    {
        m_ChestId = chestId;
    }

    void OnCloseBtnClick(GameObject obj)
    {
        UiFactory.Ins.UnshowUI(gameObject, UIEffectType.None);
    }
}
