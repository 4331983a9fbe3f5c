using UnityEngine;

/// <summary>
/// The rule pop-up the challenge modes share: a title, the rule text and a back button. Each mode's
/// panel sets its own texts in Init.
/// </summary>
public class ChallengeRulePanelLogic : MonoBehaviour
{
    public UILabel TitleLabel;
    public UILabel rule;
    public GameObject BackBtn;

    void Start()
    {
        UIEventListener.Get(BackBtn).onClick = OnBackBtnClick;
        Init();
    }

    public virtual void Init()
    {
    }

    void OnBackBtnClick(GameObject obj)
    {
        UiFactory.Ins.UnshowUI(this.gameObject, UIEffectType.None);
    }
}
