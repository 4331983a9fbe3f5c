/*
 * Displays one hero's portrait, level, stars and experience bar, and lets the player feed the
 * selected experience item to that hero by tapping or holding the icon. A tap broadcasts one use
 * and sends one consume request. A hold is run by Update's press states: it broadcasts one use per
 * interval, counts each success reported through the On_ExpDrug_Client_Use_Success listener, and
 * sends one batched consume request on release, on drag or on failure. Each matching success
 * tweens the bar, with one full-bar tween per level gained before the final tween. SetHeroItemData
 * supplies the heroID and currentHeroData that the other methods read.
 */
using UnityEngine;
using System.Collections.Generic;

public class HeroExpItemSlot : DataUpdatePanel
{
    public UITexture Texture;
    public UITexture BgTexture;
    public UISprite HeroQualitySprite;
    public UILabel HeroName;
    public UISprite HeroTypeSprite;
    public UILabel HeroDegreeLabel;

    public GameObject stars;
    public List<Transform> m_goStarList;
    public Vector3 m_vecStarCenter;
    public  float m_fStarInterval;

    public UISlider heroExpNumBar;

    public int heroID;
    public HeroExpData currentHeroData;

    public UILabel m_lblItemNum;
    public GameObject m_goSelectImg;
    /// <summary>
    /// Number of successful uses counted during the current hold; this becomes the item count in
    /// the batched consume request and resets to 0 with the press state.
    /// </summary>
    private int m_iUseExpDrugNum = 0;
    /// <summary>
    /// Set when a hold ends by sending a batch, so the click event that follows the release is
    /// swallowed instead of using one more item.
    /// </summary>
    private bool m_isPressToUp = false;
    /// <summary>
    /// Seconds a press must last before the hold begins; it is also the threshold for each later
    /// repeat, because m_fPressStartTime is pushed forward by m_fPressNextUseTime after each use.
    /// </summary>
    private float m_fPressLeftTime =  1f;
    private float m_fPressNextUseTime = 0.2f;
    /// <summary>
    /// -1 means no press is active; Update's START_PRESS branch only fires for positive values.
    /// </summary>
    private float m_fPressStartTime = -1;

    private EHeroExpDrugIconBtnState m_eHeroIconBtnState;

    GameObject m_lvUpEffectPrefab;
    GameObject m_TextAnimEffectPrefab;
    float m_fFinalPercent;          //横条最终比例
    float m_fEffectDurationTime;    //动画持续的时间
    int m_iLevelUpTimes;            //升级次数
    int m_iCurLv;                   //当前等级
    int m_iLevelUpNeedExp;          //升级需要的经验值
    /// <summary>
    /// Public because the tweens in PlayCorpsLvProgressBarAnim animate it by name as "m_iCurExp".
    /// </summary>
    public int m_iCurExp;           //当前等级的经验值
    public GameObject AddHeroExpBtnNotify;    //加英雄经验主界面按钮特效提示
    int m_iFinalExp;                //动画播完时的当前经验值

    UILabel m_lblExpBarNumText;     //经验横条中的数字
    UISprite m_sptExpBarBg;         //经验横条的背景图

    /// <summary>
    /// Last seen value of HeroExpLogic.ms_iCurrentSelectExpDrugType; Update compares the two to
    /// refresh the selection marker only when the shared selection changes.
    /// </summary>
    private int m_iCurrentSelectExpDrugType;
    /// <summary>
    /// Written as a side effect of IsHeroExpFull: true when the hero's level has reached the
    /// corps-based cap.
    /// </summary>
    private bool m_bIsHeroLevelFull;


    /// <summary>
    /// Ignores null data. Otherwise it binds the slot to one hero and redraws every part of it from
    /// the player's role data and config tables.
    /// </summary>
    public void SetHeroItemData(HeroExpData data, int iDataIndex)
    {
        if (data == null)
            return;

        currentHeroData = data;
        heroID = data.iHeroID;

        // The tap, hold and drag handlers are attached to this slot's own GameObject, so the whole
        // slot is the touch target.
        UIEventListener.Get(this.gameObject).onClick = OnHeroIconClick;
        UIEventListener.Get(this.gameObject).onPress = OnHeroIconPress;
        UIEventListener.Get(this.gameObject).onDrag = OnHeroIconDrag;
        ActorCommonConfig cfg = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(heroID);
        setAvatar(cfg);
        setHeroType(data.iHeroType);
        showStar(true);
        showHeroDegree(true);
        SetHeroExpNumBar(currentHeroData.fExpBarValue, currentHeroData.iCurExpNum, currentHeroData.iNeedExpNum);
        // Must run after setAvatar, which writes the localized plain name that this line then
        // wraps in the quality colour.
        HeroName.text = UnityUtility.GetColourStringByQuality(HeroName.text, Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[heroID].GetQuality());
        UnityUtility.SetHeroColourByEvolveStar(HeroQualitySprite, Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[heroID].GetQuality());
        UpdateHeroItemSeleteState();
    }

    void Awake()
    {
        // Both children, "num" and "Foreground", must exist under the slider; the rest of the
        // class writes to them without null checks.
        m_lblExpBarNumText = heroExpNumBar.transform.Find("num").GetComponent<UILabel>();
        m_sptExpBarBg = heroExpNumBar.transform.Find("Foreground").GetComponent<UISprite>();
    }

	void Start()
    {
        // Every slot hears every use result, so OnClientUseExpDrugResult filters by heroID;
        // OnDestroy removes this listener.
        Singleton<NotificationMG>.Ins.AddListener<int,bool>(AllEvent.On_ExpDrug_Client_Use_Success, OnClientUseExpDrugResult);
        TexTexture texture = Singleton<TextureAtlasMG>.Ins.getTextureByName("button_7", "IconAtlas", null);
        if (null != texture)
        {
            texture.setUITexture(this.BgTexture);
            this.BgTexture.transform.localScale = new Vector3(29f, 29f, 1);
        }

        //加载升级特效预设 和 加经验动画预设
        m_lvUpEffectPrefab = Singleton<InputOutputMG>.Ins.LoadResource("Effect/prefab/levelup");
        m_TextAnimEffectPrefab = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/HeroShop/TextAnimEffect");
        // Registers UpdateNotifyState with the base panel, so the notify marker is re-evaluated
        // when data updates.
        AddDataUpdateFunc(UpdateNotifyState,gameObject);
	}

	void UpdateNotifyState()
	{
		var setConfig = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("HeroLevel");
	    if (null == setConfig)
	    {
		    return;
	    }
			
		// The level cap is the corps level plus the "HeroLevel" setting; for example, corps level
		// 30 and a setting value of 5 give a cap of 35.
		int nHeroLvLimit = Singleton<DataCenter>.Ins.m_PlayerData._CorpsLevel + setConfig.Value;

		int curLv = currentHeroData.iLevel;
		// The level shown on the label, which tracks level-ups during animation, overwrites the
		// value just read; if the text does not parse, TryParse leaves curLv at 0.
		int.TryParse(HeroDegreeLabel.text,out curLv);
		AddHeroExpBtnNotify.SetActive(Singleton<GlobalMG>.Ins.m_PlayDataController.HasHeroExpDrugItem() && curLv < nHeroLvLimit);
	}

    /// <summary>
    /// Drives the hold: START_PRESS waits m_fPressLeftTime before the first use, and PRESSING then
    /// repeats uses every m_fPressNextUseTime. DRAG and NONE do nothing here.
    /// </summary>
    void Update()
    {
        //长按
        if (m_eHeroIconBtnState == EHeroExpDrugIconBtnState.EN_HEDIBS_START_PRESS)
        {
            if (m_fPressStartTime > 0 && Time.time - m_fPressStartTime > m_fPressLeftTime)
            {
                // If the hero is already capped when the hold would begin, the player only gets an
                // alert; nothing has been counted yet, so there is no request to send.
                if (IsHeroExpFull())
                {
                    Debug.Log("ResetExpDrugIconBtnState1");
					
					BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone,
                    new CombatEventData((int)ClientAlertType.PopHeroExpFull), null, null);
                    ResetExpDrugIconBtnState();
                    return;
                }

                m_eHeroIconBtnState = EHeroExpDrugIconBtnState.EN_HEDIBS_PRESSING;
                // Worked timing: press at t=10 → the first use fires after t=11, the start time
                // becomes 10.2, and PRESSING fires again after t=11.2, then after t=11.4, and so
                // on, one use every 0.2 s.
                m_fPressStartTime += m_fPressNextUseTime;
                PlayUseExpDrugEffece();
            }
        }
        //长按 加经验
        else if (m_eHeroIconBtnState == EHeroExpDrugIconBtnState.EN_HEDIBS_PRESSING)
        {
            if (Time.time - m_fPressStartTime > m_fPressLeftTime)
            {
                if (IsHeroExpFull())
                {
                    Debug.Log("ResetExpDrugIconBtnState2");
					
					BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone,
                    new CombatEventData((int)ClientAlertType.PopHeroExpFull), null, null);
                    // Uses counted before the cap was reached are still sent as one batch before
                    // the state is cleared.
                    UseExpDrug(m_iUseExpDrugNum);
                    ResetExpDrugIconBtnState();
                    return;
                }

                m_fPressStartTime += m_fPressNextUseTime;
                PlayUseExpDrugEffece();
            }
        }

        if (m_iCurrentSelectExpDrugType != HeroExpLogic.ms_iCurrentSelectExpDrugType)
        {
            UpdateHeroItemSeleteState();
            m_iCurrentSelectExpDrugType = HeroExpLogic.ms_iCurrentSelectExpDrugType;
        }
    }

    void OnDestroy()
    {
        Singleton<NotificationMG>.Ins.RemoveListener<int, bool>(AllEvent.On_ExpDrug_Client_Use_Success, OnClientUseExpDrugResult);
    }

    /// <summary>
    /// The marker shows only when an item type is selected (value &gt; 0) and the hero can still
    /// take experience.
    /// </summary>
    void UpdateHeroItemSeleteState()
    {
        if (!IsHeroExpFull() && HeroExpLogic.ms_iCurrentSelectExpDrugType > 0)
        {
            m_goSelectImg.SetActive(true);
        }
        else
        {
            m_goSelectImg.SetActive(false);
        }
    }
    /// <summary>
    /// True only when the hero is at the level cap and its experience has reached that level's
    /// requirement. It is false when the role is absent or the "HeroLevel" setting is missing.
    /// </summary>
    bool IsHeroExpFull()
    {
        RoleData role = null;
        int iNowExp = 0;
        int iExpTub = 100;
        if (!Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.TryGetValue(heroID, out role))
        {
            return false;
        }
        int iHeroLv = role._Level;

        //刷新经验上限
        //110000000 是英雄经验表的起始Id
        int iKey = 110000000 + iHeroLv;
        var expConfig = Singleton<ConfigMG>.Ins.m_ActorExpTable.GetConfigByKey(iKey);
        iNowExp = role.exptub;
        // If the table has no row for this level, the requirement equals the current experience,
        // so experience counts as full and only the level cap decides the result.
        iExpTub = iNowExp;
        if (null != expConfig)
        {
            iExpTub = expConfig.LevelExp;
        }

        Setting1Config setConfig = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("HeroLevel");
        if (null == setConfig)
        {
            return false;
        }

        int nHeroLvLimit = Singleton<DataCenter>.Ins.m_PlayerData._CorpsLevel + setConfig.Value;
        m_bIsHeroLevelFull = iHeroLv >= nHeroLvLimit;
        if (m_bIsHeroLevelFull && iNowExp >= iExpTub)
        {
            return true;
        }
        return false;
    }

    private void setAvatar(ActorCommonConfig actorConfig)
    {
        // Formats 1 as "01", which is appended to the icon name to pick the portrait texture.
        string strImageIndex = string.Format("{0:D2}", 1);
        TexTexture texture = Singleton<TextureAtlasMG>.Ins.getTextureByName(actorConfig.ImageIcon + strImageIndex, actorConfig.ImageAtlas, null);
        if (null != texture)
        {
            texture.setUITexture(this.Texture);
        }

        HeroName.text = Localization.instance.Get(actorConfig.Name);
    }

    private void setHeroType(int iHeroType)
    {
        // An unmatched type leaves the sprite as it was, which may be whatever a previous hero
        // set.
        switch (iHeroType)
        {
            case (int)ActorConst.PHYSIC_SINGLE:
                HeroTypeSprite.spriteName = "lei_03";
                break;
            case (int)ActorConst.MAGIC_SINGLE:
                HeroTypeSprite.spriteName = "lei_01";
                break;
            case (int)ActorConst.PHYSIC_MULTI:
                HeroTypeSprite.spriteName = "lei_02";
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// num is written straight into sliderValue, while hasNum and needNum feed the "have/need"
    /// text. At the cap, the text is replaced by a localized label, the bar gets a different sprite
    /// and the notify marker is hidden.
    /// </summary>
    private void SetHeroExpNumBar(float num, int hasNum, int needNum)
    {
        if (heroExpNumBar != null)
        {
            heroExpNumBar.sliderValue = num;
            if (IsHeroExpFull())
            {
                m_lblExpBarNumText.text = Localization.instance.Get("prefabs_expdrug_03");
                m_sptExpBarBg.spriteName = "Progress_06";
                AddHeroExpBtnNotify.SetActive(false);
            }
            else
            {
                m_lblExpBarNumText.text = hasNum + "/" + needNum;
                m_sptExpBarBg.spriteName = "Progress_01";
            }
        }
    }
	
	/// <summary>
	/// Public entry point for redrawing stars after the hero's evolve star count changes.
	/// </summary>
	public void updateStar()
	{
        showStar(true);
	}

    private void showStar(bool showOrNot)
    {
        stars.SetActive(showOrNot);
        if (showOrNot)
        {
            setStars(Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[heroID].GetEvoloveStar());
        }
    }

    private void setStars(int starNum)
    {
        // Clamps to the maximum so indexing never goes past the star slots the loop fills.
        if (starNum > UIGlobalData.ms_iHeroStarMaxNum)
        {
            starNum = UIGlobalData.ms_iHeroStarMaxNum;
        }
        TexTexture texture = Singleton<TextureAtlasMG>.Ins.getTextureByName("star_55", "IconAtlas", null);
        // If the star texture is missing, the star objects keep their previous visibility, but the
        // centring below still runs with the new count.
        if (null != texture)
        {
            // m_goStarList must hold at least ms_iHeroStarMaxNum entries; the unused ones are
            // hidden.
            for (int i = 0; i < UIGlobalData.ms_iHeroStarMaxNum; i++)
            {
                if (i < starNum)
                {
                    UITexture uit = m_goStarList[i].GetComponent<UITexture>();
                    texture.setUITexture(uit);
                    uit.transform.localScale = new Vector3(UIGlobalData.ms_fHeroPanelIconStarSize, UIGlobalData.ms_fHeroPanelIconStarSize, 1);
                    m_goStarList[i].gameObject.SetActive(true);
                }
                else
                {
                    m_goStarList[i].gameObject.SetActive(false);
                }
            }
        }
        // Only z is forced to -6; x and y come from the inspector value.
        m_vecStarCenter = new Vector3(m_vecStarCenter.x, m_vecStarCenter.y, -6);
        // Lays out only the first starNum entries, centred on m_vecStarCenter with m_fStarInterval
        // spacing.
        UnityUtility.SetUIGameObjectPosCenter(true, m_vecStarCenter, m_fStarInterval, m_goStarList, 0, starNum);
    }
    private void showHeroDegree(bool showOrNot)
    {
        // The level label and its background are shown or hidden together.
        HeroDegreeLabel.gameObject.SetActive(showOrNot);
        BgTexture.gameObject.SetActive(showOrNot);
        if (showOrNot)
        {
            setDegree();
        }
    }

    private void setDegree()
    {
        int degree = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[heroID]._Level;
        HeroDegreeLabel.text = degree.ToString();

        Setting1Config setConfig = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("HeroLevel");
        if (null == setConfig)
        {
            return;
        }

        int nHeroLvLimit = Singleton<DataCenter>.Ins.m_PlayerData._CorpsLevel + setConfig.Value;
        // Same cap formula as UpdateNotifyState, but it uses the role data level instead of the
        // label text.
        AddHeroExpBtnNotify.SetActive(Singleton<GlobalMG>.Ins.m_PlayDataController.HasHeroExpDrugItem() && degree < nHeroLvLimit);
    }

    /// <summary>
    /// Sends the server a single consume request for iItemnum items of the selected type on this
    /// hero. It does nothing for a count ≤ 0, or when the player owns fewer than requested; for
    /// example, 5 counted during a hold with 3 owned sends nothing.
    /// </summary>
    private void UseExpDrug(int iItemnum)
    {
        if (iItemnum <= 0)
            return;

        int iItemTotleNum = 0;
        ItemData itemData = null;
        if (Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas.TryGetValue(HeroExpLogic.ms_iCurrentSelectExpDrugType, out itemData))
        {
            iItemTotleNum = itemData.itemnum;
        }
        if (iItemTotleNum > 0 && iItemTotleNum >= iItemnum)
        {
            // The pending use is recorded on the data controller before the request goes out.
            Singleton<GlobalMG>.Ins.m_PlayDataController.SetCurrentUseItem(HeroExpLogic.ms_iCurrentSelectExpDrugType, iItemnum);
            Cmd.ConsumeItem_Request pro = new Cmd.ConsumeItem_Request();
            pro.itemidx = HeroExpLogic.ms_iCurrentSelectExpDrugType;
            pro.templateidx = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[HeroExpLogic.ms_iCurrentSelectExpDrugType]._ConfigId;
            pro.itemnum = iItemnum;
            pro.heroid = heroID;
            BaseMonoMG<NetMG>.Ins.SendToMainSrv<Cmd.ConsumeItem_Request>(Net.NetProtocol.CP_CONSUME_ITEM, pro);
            EventMG.GameEvent.PostEvent(GameEventType.UseAppointItem, new EventData(HeroExpLogic.ms_iCurrentSelectExpDrugType, iItemnum));
        }
    }

    //播放使用道具效果
    void PlayUseExpDrugEffece()
    {
        // Only announces one use for this hero to listeners; the server request is sent separately
        // by UseExpDrug.
        Singleton<NotificationMG>.Ins.Broadcast<int, int>(AllEvent.On_ExpDrug_Num_Change, heroID, 1);
    }

    // 播放完一次使用道具的动画后调用
    void OnClientUseExpDrugResult(int iHeroId,bool isSuccess)
    {
        // Results for other heroes' slots are ignored.
        if (iHeroId != heroID)
            return;
        //使用道具不成功,如果正在长按则点击一次，否则重置状态
        if (!isSuccess)
        {
            if (m_eHeroIconBtnState == EHeroExpDrugIconBtnState.EN_HEDIBS_PRESSING)
            {
                UseExpDrug(m_iUseExpDrugNum);
                ResetExpDrugIconBtnState();
            }
            return;
        }

        //使用道具成功
        //按下时取得的道具数量++
        if (m_eHeroIconBtnState == EHeroExpDrugIconBtnState.EN_HEDIBS_PRESSING)
        {
            // Counts only during a hold; a single tap is already sent as one item by
            // OnHeroIconClick.
            m_iUseExpDrugNum++;
        }

        //动画过程中点击屏幕一次添加经验值
        int iAddExpValue = GetExpDrugAddValue();

        int iHeroExp = 0;
        int iExpTub = 100;
        int iHeroLv = 1;
        // Returns the bar fraction after adding iAddExpValue and reports, through out parameters,
        // the resulting experience, the requirement and the level.
        float fPercent = HeroExpLogic.GetHeroExpInfo(heroID, iAddExpValue, out iHeroExp, out iExpTub, out iHeroLv);

        RoleData role = null;
        if (!Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.TryGetValue(heroID, out role))
        {
            return;
        }

        m_fFinalPercent = fPercent;
        // Levels gained by this use; for example, role level 10 with a computed level 12 gives 2
        // full-bar tweens before the final one.
        m_iLevelUpTimes = iHeroLv - role._Level;//是否升级
        m_iCurLv = role._Level;//当前等级
        m_iCurExp = role.exptub;//当前经验
        // Splits one press interval over all the tweens: with 2 level-ups, each tween lasts 0.2 /
        // 3 ≈ 0.067 s, so the whole chain fits before the next hold repeat.
        m_fEffectDurationTime = m_fPressNextUseTime / (m_iLevelUpTimes + 1);

        // Seeded from currentHeroData only the first time; after that OnLevelUpped keeps it at the
        // requirement of the level currently shown.
        if (m_iLevelUpNeedExp <= 0)
            m_iLevelUpNeedExp = currentHeroData.iNeedExpNum;
        m_iFinalExp = iHeroExp;

        //使用道具成功时设置使用道具的个数
        if (m_eHeroIconBtnState == EHeroExpDrugIconBtnState.EN_HEDIBS_PRESSING)
        {
            m_lblItemNum.text = "×" + m_iUseExpDrugNum;
            //播放经验值
            m_lblItemNum.gameObject.SetActive(true);
        }
        //播放动画
        GameObject _textEffectObj = NGUITools.AddChild(this.gameObject, m_TextAnimEffectPrefab, true);
        _textEffectObj.GetComponent<TextAnimUIScript>().textlabel.text = "+" + iAddExpValue;

        //set hero level network data
        Singleton<NotificationMG>.Ins.Broadcast<int, int,int>(AllEvent.Role_LevelUp, role.heroID, iHeroLv,iHeroExp);
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.On_Hero_Level_Up);
        //播放进度条动画
        PlayCorpsLvProgressBarAnim();
    }

    //播放军团等级进度条动画，当exepPercent为1（经验条已满，需要升级）时，先动画到1，动画完成OnLevelUp后，更改军团等级和exepPercent，继续播放动画到真实的exepPercent
    public void PlayCorpsLvProgressBarAnim()
    {
        // Recursive chain: while m_iLevelUpTimes > 0, the bar and counter tween to full and
        // OnLevelUpped starts the next step. At zero, they tween to the final fraction and
        // experience, and OnLevelUpFinish tidies the bar. Both tweens in each step share one
        // duration.
        if (m_iLevelUpTimes > 0)
        {
            Holoville.HOTween.HOTween.To(heroExpNumBar, m_fEffectDurationTime, new Holoville.HOTween.TweenParms()
                 .Prop("sliderValue", 1f)
                 .OnComplete(OnLevelUpped));

            Holoville.HOTween.HOTween.To(this, m_fEffectDurationTime, new Holoville.HOTween.TweenParms()
                .Prop("m_iCurExp", m_iLevelUpNeedExp)
                .OnUpdate(OnCurExpAnimatUpdate));
        }
        else
        {
            Holoville.HOTween.HOTween.To(heroExpNumBar, m_fEffectDurationTime, new Holoville.HOTween.TweenParms()
                .Prop("sliderValue", m_fFinalPercent)
                .OnComplete(OnLevelUpFinish));

            Holoville.HOTween.HOTween.To(this, m_fEffectDurationTime, new Holoville.HOTween.TweenParms()
                .Prop("m_iCurExp", m_iFinalExp)
                .OnUpdate(OnCurExpAnimatUpdate));
        }
    }

    //当前等级的经验值动画来刷新数字
    public void OnCurExpAnimatUpdate(Holoville.HOTween.TweenEvent uitween)
    {
        // Runs on each tween update, so the text follows the tweened m_iCurExp against the
        // requirement of the level currently shown.
        m_lblExpBarNumText.text = m_iCurExp + "/" + m_iLevelUpNeedExp;
    }

    //当前等级已满 升级、播放升级动画
    public void OnLevelUpped(Holoville.HOTween.TweenEvent uitween)
    {
        //以升一级
        m_iLevelUpTimes--;

        // The bar and counter restart from empty, so the next tween fills up from 0 for the new
        // level.
        heroExpNumBar.sliderValue = 0f;
        m_iCurExp = 0;

        //播放升级动画
        GameObject eff = NGUITools.AddChild(this.gameObject, m_lvUpEffectPrefab, true);
        eff.transform.localPosition = new Vector3(-100, -20, 0);

        m_iCurLv++;
        HeroDegreeLabel.text = m_iCurLv.ToString();

        Setting1Config setConfig = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("HeroLevel");
        if (null == setConfig)
        {
            // Without the setting, the chain stops here: the requirement is not updated, no sound
            // plays and no further tween starts.
            return;
        }

        /////为了保证 装备增加经验条 有经验可加 所拉 在经验条满时 Flag图标能消失
        int nHeroLvLimit = Singleton<DataCenter>.Ins.m_PlayerData._CorpsLevel + setConfig.Value;
        AddHeroExpBtnNotify.SetActive(Singleton<GlobalMG>.Ins.m_PlayDataController.HasHeroExpDrugItem() && m_iCurLv < nHeroLvLimit);

        // The requirement for the new level is what the next tween's counter text divides by.
        m_iLevelUpNeedExp = HeroExpLogic.GetHeroUpLevelNeedExp(heroID, m_iCurLv);

        //播放升级音效
        string wavePath = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("WaveDirectory").Value;
        string soundLv = "sound_level";
        SoundManager.Ins.PlayAudio(wavePath + "/" + soundLv, false);

        //播放下一次升级
        PlayCorpsLvProgressBarAnim();
    }

    /// <summary>
    /// End of the chain: stops the add-experience sound and restores the bar background; when not
    /// capped, the counter text keeps its last tweened value.
    /// </summary>
    public void OnLevelUpFinish(Holoville.HOTween.TweenEvent uitween)
    {
        //停止播放动画过程中的音效
        string wavePath = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("WaveDirectory").Value;
        string soundAddEx = "sound_addexp";
        SoundManager.Ins.StopAudio(wavePath + "/" + soundAddEx);

        if (IsHeroExpFull())
        {
            m_lblExpBarNumText.text = Localization.instance.Get("prefabs_expdrug_03");
            m_sptExpBarBg.spriteName = "Progress_06";
        } 
        else
        {
            m_sptExpBarBg.spriteName = "Progress_01";
        }

    }

    int GetExpDrugAddValue()
    {
        // A zero selection is only logged; the lookup below then decides the value.
        if (HeroExpLogic.ms_iCurrentSelectExpDrugType == 0)
            Debug.Log("HeroExpLogic.ms_iCurrentSelectExpDrugType == 0");
        var itemConfig = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(HeroExpLogic.ms_iCurrentSelectExpDrugType);
        if (itemConfig == null)
        {
            Debug.Log("ItemTable is not exeist key " + HeroExpLogic.ms_iCurrentSelectExpDrugType);
            // With no config row the use adds 0, so the floating text shows "+0" and the bar
            // tweens to the fraction computed for that amount.
            return 0;
        }
        return itemConfig.BasicValue;
    }

    void ResetExpDrugIconBtnState()
    {
        // Returns to the idle state: -1 disables the timers, the hold count is cleared and the
        // "×N" label is hidden.
        m_eHeroIconBtnState = EHeroExpDrugIconBtnState.EN_HEDIBS_NONE;
        m_fPressStartTime = -1;
        m_iUseExpDrugNum = 0;
        m_lblItemNum.gameObject.SetActive(false);
    }

    void OnHeroIconClick(GameObject go)
    {
        // Swallows the click produced by releasing a hold that already sent its batch.
        if (m_isPressToUp)
        {
            m_isPressToUp = false;
            return;
        }
        //没有选中药水物品
        if (HeroExpLogic.ms_iCurrentSelectExpDrugType <= 0)
        {            
			BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone,
            new CombatEventData((int)ClientAlertType.PopNoneHeroExpSelect), null, null);
            return;
        }
        //英雄经验以满
        if (IsHeroExpFull())
        {
            Debug.Log("OnHeroIconClick");
			
			BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone,
            new CombatEventData((int)ClientAlertType.PopHeroExpFull), null, null);
            return;
        }

        // Announces the use first, then sends a single-item request.
        PlayUseExpDrugEffece();
        UseExpDrug(1);
    }

    void OnHeroIconPress(GameObject go, bool state)
    {
        if (state)
        {
            m_eHeroIconBtnState = EHeroExpDrugIconBtnState.EN_HEDIBS_START_PRESS;
            m_fPressStartTime = Time.time;
        }
        else 
        {
            // Releasing before the hold began (START_PRESS) sends nothing, so the click that
            // follows performs a single use. Releasing during a hold sends the batch and marks
            // that click to be ignored.
            if (m_eHeroIconBtnState == EHeroExpDrugIconBtnState.EN_HEDIBS_PRESSING)
            {
                UseExpDrug(m_iUseExpDrugNum);
                m_isPressToUp = true;
            }
            ResetExpDrugIconBtnState();
        }
    }

    void OnHeroIconDrag(GameObject go, Vector2 delta)
    {
        // Vertical movement of more than 6 in either direction ends a hold: any counted uses are
        // sent, and the DRAG state stops Update from counting more. The count itself is cleared
        // only on release.
        if (delta.y > 6 || delta.y < -6)
        {
            if (m_eHeroIconBtnState == EHeroExpDrugIconBtnState.EN_HEDIBS_PRESSING)
            {
                UseExpDrug(m_iUseExpDrugNum);
            }
            m_eHeroIconBtnState = EHeroExpDrugIconBtnState.EN_HEDIBS_DRAG;
        }
    }
}
