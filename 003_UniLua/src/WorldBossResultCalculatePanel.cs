/*
 * End-of-fight result screen. A one-second HOTween tween counts BossDamageValue up to m_iHurtValue
 * while Update rewrites the label each frame. Meanwhile a coroutine adds one reward slot per item
 * in m_BossResult every 0.3 seconds. A click quits the level only after both the tween and the
 * coroutine have set their finished flags.
 */
using UnityEngine;
using System.Collections;
using Cmd;
using Holoville.HOTween;
using Holoville.HOTween.Core;

public class WorldBossResultCalculatePanel : MonoBehaviour
{
    public UILabel BossDamageLabel;
    public GameObject RweardItemsRoot;
    /// <summary>
    /// HOTween finds this field by the name string passed to Prop, so renaming it breaks the tween.
    /// </summary>
    public int BossDamageValue = 0;
    public UILabel InformLabel;

    private bool _IsDamageValueAnimFinished = false;
    private bool _IsRewardItemAnimFinished = false;
	// Use this for initialization
	void Start () {
        InformLabel.text = Localization.Localize("prefabs_100_01");
        HOTween.To(this,
            1, new TweenParms().Prop("BossDamageValue", Singleton<DataCenter>.Ins.m_WorldBossData.m_iHurtValue).OnComplete(OnDamageValueAnimComplited));
	    StartCoroutine(AddRewardItems());
	}

    void Update()
    {
        BossDamageLabel.text = string.Format(Localization.Localize("TheWorldBOSS_text_006"), BossDamageValue);
    }

    void OnClick()
    {
        if (_IsDamageValueAnimFinished && _IsRewardItemAnimFinished)
            LevelMG.Ins.CommitQuitLevel(string.Empty);
    }

    IEnumerator AddRewardItems()
    {
        // The centering script is given the item count before it is enabled. With 4 rewards the
        // slots take about 1.2 seconds to appear, and an empty list sets the finished flag at
        // once.
        RweardItemsRoot.GetComponent<UIGridOnCenterScript>().m_TotalItems = Singleton<DataCenter>.Ins.m_WorldBossData.m_BossResult.list.Count;
        RweardItemsRoot.GetComponent<UIGridOnCenterScript>().enabled = true;
        foreach (ItemData_Response itemData in Singleton<DataCenter>.Ins.m_WorldBossData.m_BossResult.list)
        {
            yield return new WaitForSeconds(0.3f);
            GameObject prefabItem = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/LevelUIs/LevelVictory/LevelItemSlot", typeof(GameObject)) as GameObject;
            GameObject go = NGUITools.AddChild(RweardItemsRoot, prefabItem, true);
            AwardItemSlot sc = go.GetComponent<AwardItemSlot>();
            sc.SetItemByConfig(itemData.itemidx, true, new Vector3(), itemData.itemnum);
            UIGrid g = RweardItemsRoot.GetComponent<UIGrid>();
            g.Reposition();
        }
        _IsRewardItemAnimFinished = true;
    }

    void OnDamageValueAnimComplited(TweenEvent p_callbackData)
    {
        _IsDamageValueAnimFinished = true;
    }
}
