/*
 * Boss event screen: Start fills the fixed localized texts, while Update polls the cached boss
 * info every frame to fill in the event window once and to show or hide the challenge counter.
 * Ranking and challenge clicks go to WorldBossMG. A challenge must pass a time-window check and an
 * attempt-count check against the VIP limit before the lineup editor opens, and that editor's
 * callback sends the enter request.
 */
using UnityEngine;
using Cmd;
using Holoville.HOTween;

public class WorldBossPanel : MonoBehaviour
{
    public UILabel m_LabelGain;
    public UILabel m_LabelDescribe1;
    public UILabel m_LabelDescribe2;
    public UILabel m_LabelDescribe3;
    public UILabel m_LabelChallenge;
      
    public UILabel TitleLabel;
    public UILabel ChallengeBtnLabel;    
    public UILabel RankingBtnLabel;

    // Use this for initialization
    void Start()
    {
        m_LabelGain.text = Localization.instance.Get("TheWorldBOSS_text_001");
        m_LabelDescribe2.text = Localization.instance.Get("TheWorldBOSS_text_003");
        m_LabelDescribe3.text = Localization.instance.Get("TheWorldBOSS_text_004");
        // Hidden until Update finds the current time inside the event window.
        m_LabelChallenge.gameObject.SetActive(false);

        TitleLabel.text = Localization.Localize("prefabs_98_03");
        ChallengeBtnLabel.text = Localization.Localize("prefabs_98_02");
        RankingBtnLabel.text = Localization.Localize("prefabs_98_01");
    }

    void OnClickRanking()
    {
        Singleton<WorldBossMG>.Ins.QueryRanking();
    }

    void OnClickChallenge()
    {
        int nowTime = TimeMG.Instance().getCurrentTime();
        if (null == Singleton<DataCenter>.Ins.m_WorldBossData.m_WorldBossInfo ||
            (nowTime < Singleton<DataCenter>.Ins.m_WorldBossData.m_WorldBossInfo.starttime ||
             nowTime > Singleton<DataCenter>.Ins.m_WorldBossData.m_WorldBossInfo.endtime))
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, 
                                                       GameAlertType.kPopNormal, 
                                                       MsgAlertType.kMsgSecondAlert, 
                                                       new CombatEventData(210100107),
                                                       null, null);
            return;
        }

        // Attempts are capped by the VIP limit: with count 3 and a limit of 3 the alert is shown
        // and the lineup editor stays closed. This requires m_WorldBossRole to be loaded.
        if (Singleton<DataCenter>.Ins.m_WorldBossData.m_WorldBossRole.count >= Singleton<GlobalMG>.Ins.m_VIPController.GetVIPData(VIPDataType.WorldBoosTimes))
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, 
                                                       GameAlertType.kPopNormal, 
                                                       MsgAlertType.kMsgSecondAlert, 
                                                       new CombatEventData(210000122), 
                                                       null, null);     
        }
        else
        {
            GameObject queueGObj = UiFactory.Ins.ShowModalUI(UiPrefabName.EditRoleQueuePanel, false, UIEffectType.None);
            // The enter request is sent only when the lineup editor invokes this callback.
            queueGObj.GetComponent<EditRoleQueue>().mCallback = delegate()
            {
                Singleton<WorldBossMG>.Ins.QueryEnterWorldBoss();
            };
        }
    }

    void OnClickBack()
    {
        Destroy(this.gameObject);
    }

    void Update()
    {
        // With no boss info yet there is no window to show, so the counter stays hidden until the
        // load reply arrives.
        if(null == Singleton<DataCenter>.Ins.m_WorldBossData.m_WorldBossInfo)
        {
            m_LabelChallenge.gameObject.SetActive(false);
            return;
        }

        // Formatting runs only while the label is empty, so the time conversion happens once per
        // panel rather than every frame.
        if(m_LabelDescribe1.text == string.Empty)
        {
            string startTime = UnityUtility.GetSerTimeToLocalTimeString(Singleton<DataCenter>.Ins.m_WorldBossData.m_WorldBossInfo.starttime);
            string endTime = UnityUtility.GetSerTimeToLocalTimeString(Singleton<DataCenter>.Ins.m_WorldBossData.m_WorldBossInfo.endtime);
            m_LabelDescribe1.text = string.Format(Localization.instance.Get("TheWorldBOSS_text_002"),
                                                  startTime,
                                                  endTime);
        }

        int nowTime = TimeMG.Instance().getCurrentTime();
        // Both bounds are inclusive, matching the checks in OnClickChallenge and
        // ShowWorldBossPanel.
        if (nowTime >= Singleton<DataCenter>.Ins.m_WorldBossData.m_WorldBossInfo.starttime &&
            nowTime <= Singleton<DataCenter>.Ins.m_WorldBossData.m_WorldBossInfo.endtime)
        {
            m_LabelChallenge.gameObject.SetActive(true);
            // Shows used attempts over the VIP limit, e.g. 2 used of 5 reads "2/5"; it is rebuilt
            // every frame so a new role record or limit shows at once.
            m_LabelChallenge.text = Singleton<DataCenter>.Ins.m_WorldBossData.m_WorldBossRole.count.ToString() + "/" +
                                    Singleton<GlobalMG>.Ins.m_VIPController.GetVIPData(VIPDataType.WorldBoosTimes).ToString();
        }
        else
        {
            m_LabelChallenge.gameObject.SetActive(false);
        }
    }
}
