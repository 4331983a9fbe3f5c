/*
 * Drives which main-scene menu buttons look locked, unlocked or newly opened. Awake collects the
 * grid buttons under "GridLayer" and subscribes Initialize to On_System_Opened. Initialize fills a
 * 42-slot table whose index is the MaimSceneMenuType value, then asks SystemMG for each slot's
 * open state to set its lock sprite, effect and MenuItemSlot lock. Newly opened systems get a
 * guide effect and a click handler. A click or SetNewSystemOpened stores "1" under the type's name
 * in LoginDataMG and hides that effect. The guide methods open given types and show their names
 * and effects.
 */
using UnityEngine;
using System.Collections.Generic;
public class NewGuideMainScene : MonoBehaviour
{
    private static NewGuideMainScene mInstance;

    /// <summary>
    /// Searches for the object named "MainScene(Clone)" on every access and caches its component;
    /// if that object is gone, the last cached value is returned.
    /// </summary>
    public static NewGuideMainScene instance
    {
        get
        {
            GameObject MainSceneObj = GameObject.Find("MainScene(Clone)");
            if (MainSceneObj != null)
            {
                mInstance = MainSceneObj.GetComponent<NewGuideMainScene>();
            }
            return mInstance;
        }
    }
    public GameObject Store;	//商店
    public GameObject Charge;	//充值
    public GameObject HeroHeadImageSolt;	//头像
    /// <summary>
    /// Both arrays are sized from RightTopMenuScript's static counts when this component is
    /// created, which with the shown values gives nine horizontal slots and zero vertical ones.
    /// </summary>
    private GameObject[] HorizontalmenuItems = new GameObject[RightTopMenuScript.HorizontalItemCount];	//横向菜单
    private GameObject[] VerticalmenuItems = new GameObject[RightTopMenuScript.VerticalItemCount];		//纵向菜单
    public GameObject Wujinzhita;	//武尽之塔
    public GameObject Kuangkeng;	//矿坑
    public GameObject Jinjichang;	//竞技场
    public GameObject Shilianchang;	//试炼场
    public GameObject MysteryShop;	//神秘商店
    public GameObject Jiuguang;	//酒馆
    public GameObject BraveMaze;	//勇者迷宫
    public GameObject RongLu;	//熔炉
    public GameObject Prayer;	//祷告
    public GameObject WorldBoss;	//世界Boss
    public GameObject BenefitActivity;	//福利活动
    public GameObject Coliseum;	//斗剑场
    public GameObject Yuanzheng;	//远征
    public GameObject Guild;	//公会
    public GameObject Chat;	//聊天
    public GameObject RightTopMenu;	//右上角大菜单（按钮）
    public UIGrid _GridMenu;
    public UIDraggablePanel _PanelMenu;
	//主界面的菜单，用于移除菜单控制
	GameObject[] MaimSceneMenus = new GameObject[42];
	//初始化
    public void Initialize()
    {
		//获得主界面书，直达主界面菜单
            MaimSceneMenus[1] = Wujinzhita;
            // Each index is the integer value of a MaimSceneMenuType, because the loop below casts
            // the index back to that type; for example Jinjichang in slot 3 is checked as
            // (MaimSceneMenuType)3. Slots never assigned stay null and are skipped.
            MaimSceneMenus[2] = Kuangkeng;
            MaimSceneMenus[3] = Jinjichang;
            MaimSceneMenus[4] = Shilianchang;
            MaimSceneMenus[5] = Chat;
            MaimSceneMenus[6] = BraveMaze;
            MaimSceneMenus[13] = BenefitActivity;
            MaimSceneMenus[7] = Store;
            MaimSceneMenus[8] = Charge;
            MaimSceneMenus[32] = Prayer;
            MaimSceneMenus[33] = MysteryShop;
            MaimSceneMenus[36] = WorldBoss;
            MaimSceneMenus[40] = Coliseum;
            MaimSceneMenus[41] = Yuanzheng;
            MaimSceneMenus[10] = Guild;
            MaimSceneMenus[11] = RongLu;
            // Horizontal buttons are filled by findHorizontalMenuItem in Awake, so this mapping
            // only sees real buttons after Awake; buttons 0 to 7 are mapped and the ninth is not.
            MaimSceneMenus[9] = HorizontalmenuItems[0];
            MaimSceneMenus[37] = HorizontalmenuItems[1];
            MaimSceneMenus[38] = HorizontalmenuItems[2];
            MaimSceneMenus[12] = HorizontalmenuItems[3];
            MaimSceneMenus[14] = HorizontalmenuItems[4];
            MaimSceneMenus[15] = HorizontalmenuItems[5];
            MaimSceneMenus[17] = HorizontalmenuItems[6];
            MaimSceneMenus[39] = HorizontalmenuItems[7];
			//遍历菜单，确定显示那些菜单状态，新系统菜单点击响应
        for (int i = MaimSceneMenus.Length, j = 0; j < i; j++)
        {
            if (MaimSceneMenus[j] == null)
            {
                continue;
            }
            GameObject menu = MaimSceneMenus[j];
            // The LockSprite child shows while the system is closed and the Effect child shows
            // while it is open; a menu lacking either child just skips that step.
            if (menu.transform.FindChild("LockSprite") != null)
            {
                menu.transform.FindChild("LockSprite").transform.gameObject.SetActive(!SystemMG.Ins.GetSystemIfOpen((MaimSceneMenuType)j));
            }
            if (menu.transform.FindChild("Effect") != null)
            {
                menu.transform.FindChild("Effect").transform.gameObject.SetActive(SystemMG.Ins.GetSystemIfOpen((MaimSceneMenuType)j));
            }
                if (menu.GetComponentInChildren<MenuItemSlot>() != null)
                {
                    menu.GetComponentInChildren<MenuItemSlot>().SetIfOpened(SystemMG.Ins.GetSystemIfOpen((MaimSceneMenuType)j));
                }

                // Systems that are newly open and still owe their first effect get the guide
                // effect plus a click handler that records them as seen.
                if (SystemMG.Ins.GetSystemIfNewOpenAndShowFirstEffect((MaimSceneMenuType)j))
                {
                    UIEventListener.Get(MaimSceneMenus[j]).onClick += OnNewSystemClick;
                    SetNewSystemFirstEffect(MaimSceneMenus[j], true);
                }
        }
    }
     /// <summary>
     /// 通知已点击菜单
     /// </summary>
     /// <param name="type"></param>
    public void SetNewSystemOpened(MaimSceneMenuType type)
    {
        // Writes the same login-data record that OnNewSystemClick writes, keyed by the type's enum
        // name, then hides the guide effect on that type's menu.
        LoginDataMG.setValue(type.ToString(), "1");
        SetNewSystemFirstEffect(MaimSceneMenus[(int)type], false);

    }
    //根据新手引导相应的菜单状态
    public void InitMaimSceneMenusByNewGuide(List<MaimSceneMenuType> openMenus)
    {
     //要显示的菜单属性进行相应设置
      foreach (MaimSceneMenuType tmpType in openMenus)
      {
          // SystemMG opens the type before the null check, so a type with no menu object in the
          // table is still opened.
          SystemMG.Ins.OpenSystemIfOpen(tmpType);
          if (MaimSceneMenus[(int)tmpType] == null)
              continue;
          if (MaimSceneMenus[(int)tmpType].transform.FindChild("Name") != null)
              MaimSceneMenus[(int)tmpType].transform.FindChild("Name").transform.gameObject.SetActive(true);
          if (MaimSceneMenus[(int)tmpType].transform.FindChild("Effect") != null)
              MaimSceneMenus[(int)tmpType].transform.FindChild("Effect").transform.gameObject.SetActive(true);
          if (MaimSceneMenus[(int)tmpType].GetComponentInChildren<MenuItemSlot>() != null)
              MaimSceneMenus[(int)tmpType].GetComponentInChildren<MenuItemSlot>().SetIfOpened(true);
      }
    }
    //根据菜单开放状态显示菜单，传入需要开放的功能
    public void OpenMaimSceneMenusByNewGuide(MaimSceneMenuType type)
    {
        // Unlike InitMaimSceneMenusByNewGuide, a type with no menu object returns here before
        // SystemMG is told to open it.
        if (MaimSceneMenus[(int)type] == null)
            return;
        if (MaimSceneMenus[(int)type].transform.FindChild("Name") != null)
            MaimSceneMenus[(int)type].transform.FindChild("Name").transform.gameObject.SetActive(true);
        if (MaimSceneMenus[(int)type].transform.FindChild("Effect") != null)
            MaimSceneMenus[(int)type].transform.FindChild("Effect").transform.gameObject.SetActive(true);
        if (MaimSceneMenus[(int)type].GetComponentInChildren<MenuItemSlot>() != null)
            MaimSceneMenus[(int)type].GetComponentInChildren<MenuItemSlot>().SetIfOpened(true);
        SystemMG.Ins.OpenSystemIfOpen(type);
        // After a menu is shown, the grid re-lays out its children and the panel is flagged to
        // reposition its clipping.
        _GridMenu.Reposition();
        _PanelMenu.repositionClipping = true;
    }
	//新系统开放，需要进行标记一下，把相风格菜单加特效

	public void OpenMaimSceneMenusUiEffect(MaimSceneMenuType type)
    {
        // Only menus with a MenuItemSlot somewhere in their children get the effect; others are
        // left unchanged.
        if (MaimSceneMenus[(int)type].GetComponentInChildren<MenuItemSlot>() != null)
            MaimSceneMenus[(int)type].GetComponentInChildren<MenuItemSlot>().AddUiEffect();

    }
    void Awake()
    {
		findMenuItem();
        // Initialize re-runs each time On_System_Opened fires, refreshing every slot's lock and
        // effect state; OnDestroy removes the same listener.
        NotificationMG.Ins.AddListener(AllEvent.On_System_Opened, Initialize);
    }
    void OnDestroy()
	{
        NotificationMG.Ins.RemoveListener(AllEvent.On_System_Opened, Initialize);
    }
    void findMenuItem()
    {
        findHorizontalMenuItem();
        findVerticalMenuItem();
    }
    void findHorizontalMenuItem()
    {
        GameObject temp = null;
        // GridLayer is searched for anywhere below this object and handed back through temp; both
        // the horizontal and vertical lookups read buttons from it.
        UnityUtility.FindChildTraversing(this.transform, "GridLayer", ref temp);
        {
            for (int i = 0; i < HorizontalmenuItems.Length; i++)
            {
                // Button i is read from GridLayer/menuItem(i+1)/ItemBtn, so i = 0 reads
                // menuItem1/ItemBtn; a missing child makes the chained lookup throw during Awake.
                string menuItemNumParent = "menuItem" + (i + 1).ToString();
                string menuItemName = "ItemBtn";
                HorizontalmenuItems[i] = temp.transform.FindChild(menuItemNumParent).FindChild(menuItemName).gameObject;
            }
        }
    }
    void findVerticalMenuItem()
    {
        GameObject temp = null;
        UnityUtility.FindChildTraversing(this.transform, "GridLayer", ref temp);
        {
            for (int i = 0; i < VerticalmenuItems.Length; i++)
            {
                // Uses the same naming as the horizontal lookup; with a vertical count of zero
                // this loop body never runs.
                string menuItemNumParent = "menuItem" + (i + 1).ToString();
                string menuItemName = "ItemBtn";
                VerticalmenuItems[i] = temp.transform.FindChild(menuItemNumParent).FindChild(menuItemName).gameObject;
            }
        }
    }

    //给传入类型的菜单加特效
    public void _ShowShiningBtn(List<MaimSceneMenuType> shineType)
    {
        foreach (MaimSceneMenuType tmp in shineType)
        {
            OpenMaimSceneMenusUiEffect(tmp);
        }
    }
    //显示主界面所有的菜单
    public void ShowAllButton()
    {
       

        // Activates every mapped menu regardless of its open state, then repositions the grid so
        // the newly active items are laid out.
        foreach (GameObject tmp in MaimSceneMenus)
        {
            if (tmp != null)
                tmp.SetActive(true);
        }
        //刷新菜单Grid

        _GridMenu.Reposition();
    }
	//框架之前的类
	#region backFunc
    private void SetNewSystemFirstEffect(GameObject obj, bool show)
    {
        if (show)
        {
            // Instantiated children carry Unity's "(Clone)" suffix, so this name finds an effect
            // added earlier and reactivates it instead of adding a second copy.
            if (obj.transform.FindChild("effect_xinshouyindao_2(Clone)") != null)
                obj.transform.FindChild("effect_xinshouyindao_2(Clone)").gameObject.SetActive(show);
            else
            {
                GameObject go = InputOutputMG.Ins.LoadResource("Effect/prefab/effect_xinshouyindao_2");
                NGUITools.AddChild(obj, go);
            }
        }
        else
        {
            // Hiding only deactivates an existing effect; if none was ever added, nothing happens.
            if (obj.transform.FindChild("effect_xinshouyindao_2(Clone)") != null)
                obj.transform.FindChild("effect_xinshouyindao_2(Clone)").gameObject.SetActive(show);
        } 
    }
    private void OnNewSystemClick(GameObject obj)
    
    {
        // The clicked button's slot index is found by reference and used as its type, so a button
        // stored in two slots matches the lower index.
        for (int i = 0; i < MaimSceneMenus.Length; i++)
        {
            if (MaimSceneMenus[i] == null)
                continue;
            if (MaimSceneMenus[i] == obj)
            {
                // The enum name is both logged and used as the login-data key.
                string systemOpenedString = ((MaimSceneMenuType)i).ToString();
                DebugEx.Info(systemOpenedString);
                LoginDataMG.setValue(systemOpenedString, "1");
                SetNewSystemFirstEffect(obj, false);
                break;
            }
        }
    }
    #endregion
}
