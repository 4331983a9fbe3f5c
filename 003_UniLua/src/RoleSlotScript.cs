/*
 * Shows the hero at one position of the chosen team as a head icon, and lets a click send that
 * hero back to the hire list. Awake picks the team type from the current mode flags. OnEnable
 * draws the icon for choosedRole[TypeGear] and sets the quality sprite's colour. OnClick removes
 * the hero, clears the icon and broadcasts a refresh. It then sends the first four remaining hero
 * IDs to the main server as that team. The choosedRole list and the hire list are shared through
 * DataCenter.
 */
using UnityEngine;
using DataModel;
using Net;
using Cmd;

public class RoleSlotScript : MonoBehaviour
{
    /// <summary>
    /// Zero-based index into choosedRole that this slot shows and removes; a slot whose index is at
    /// or past the list's end counts as empty.
    /// </summary>
    public int TypeGear;
    public GameObject role;
    public GameObject ItemGrid1;
    public GameObject ItemGrid2;
    public GameObject RolePanel;
    public UISprite HeroQualitySprite;

    /// <summary>
    /// The single head icon this slot owns; it is destroyed before a new one is made and on reset,
    /// so repeated enables never stack icons.
    /// </summary>
    private GameObject iconGo;
    /// <summary>
    /// Set once in Awake and sent as the team type with every team update from OnClick.
    /// </summary>
    private TeamType _type;

    void OnPress(bool isClicked)
    {
    }
    /// <summary>
    /// 移除英雄
    /// </summary>
    void OnClick()
    {
        // Clicks on an empty slot do nothing; removing the last remaining hero is refused with an
        // alert instead.
        if (TypeGear >= Singleton<DataCenter>.Ins.choosedRole.Count)
        {
            return;
        }
        if (Singleton<DataCenter>.Ins.choosedRole.Count < 2)//至少需要一个英雄上阵。
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100003), null, null);
            return;
        }
        // The hero is only moved back when CheckGridIsEmpty finds room for it in the hire grid.
        if (!CheckGridIsEmpty())
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100002), null, null);
            return;
        }
        RoleData dragRoleData = null;

        dragRoleData = Singleton<DataCenter>.Ins.choosedRole[TypeGear];
        Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mHireHeroList.Add(dragRoleData);
        // Example: with three chosen heroes and TypeGear 1, the hero at 1 goes to the hire list
        // and the hero at 2 shifts down to 1. If CurrentSelectHero was 2, it is now out of range
        // and is reset to 0.
        Singleton<DataCenter>.Ins.choosedRole.RemoveAt(TypeGear);
        //刷新当前英雄索引
        if (Singleton<DataCenter>.Ins.mGameRoleSystemUiData.CurrentSelectHero >= Singleton<DataCenter>.Ins.choosedRole.Count)
        {
            Singleton<DataCenter>.Ins.mGameRoleSystemUiData.CurrentSelectHero = 0;
        }
        ResetItemAnimationData();

        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Role_Out_Fight_Refresh);
        // Seats are filled from the list order after the removal, so later heroes move one seat
        // forward; missing seats are sent as 0. With two heroes left, sit_3 and sit_4 are 0.
        Team_Response req = new Team_Response();
        req.sit_1 = Singleton<DataCenter>.Ins.choosedRole.Count > 0 ? Singleton<DataCenter>.Ins.choosedRole[0].heroID : 0;
        req.sit_2 = Singleton<DataCenter>.Ins.choosedRole.Count > 1 ? Singleton<DataCenter>.Ins.choosedRole[1].heroID : 0;
        req.sit_3 = Singleton<DataCenter>.Ins.choosedRole.Count > 2 ? Singleton<DataCenter>.Ins.choosedRole[2].heroID : 0;
        req.sit_4 = Singleton<DataCenter>.Ins.choosedRole.Count > 3 ? Singleton<DataCenter>.Ins.choosedRole[3].heroID : 0;
        req.type = _type;

        // The local lists are already changed at this point, so without a net manager the server
        // simply does not hear about the change.
        if (BaseMonoMG<NetMG>.Ins != null)
		    BaseMonoMG<NetMG>.Ins.SendToMainSrv<Team_Response>(NetProtocol.CP_SET_TEAM, req);
    }
    private void setChoosedRoleData()
    {
        // The expedition flag wins over the challenge flag; when neither is set, the siege
        // attacker team is used.
        if (Singleton<DataCenter>.Ins.m_YuanzhengData.isInYuanzheng)
        {
            _type = TeamType.YUANZHENG_TEAM;
        }
        else if (Singleton<DataCenter>.Ins.m_ChallengeData.isInChallenge)
        {
            _type = TeamType.PVP_TEAM;
        }
        else
        {
            _type = TeamType.SIEGE_ATTACKER_TEAM;
        }
    }
    private bool CheckGridIsEmpty()
    {
        // Returns true when some grid index is unlocked and lies at or past the hire list's count.
        // Example: with two hired heroes and index 3 unlocked, it returns true.
        for (int i = 0; i < Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mRoleGridDictionary.Length; i++)
        {
            if (Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mRoleGridInfoList[i].IsOpenLock && i >= Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mHireHeroList.Count)
            {
                return true;
            }
        }
        return false;
    }


	/// <summary>
	/// 遍历所有子物体，设置层级为UI层级
	/// </summary>
	/// <param name="parent"></param>
	private void SetLayer(GameObject parent)
	{
		// Recurses through the whole subtree, so nested children of the icon also end up on the
		// "UILayer" layer, not just its direct children.
		int child = parent.transform.childCount;
		parent.layer = LayerMask.NameToLayer("UILayer");
		for (int i = 0; i < child; i++)
        {
		    parent.transform.GetChild(i).gameObject.layer = LayerMask.NameToLayer("UILayer");
			SetLayer(parent.transform.GetChild(i).gameObject);
		}
	}
    public void createItemAnimationGO(int heroID, int evovleStar)
    {
        if (iconGo != null)
        {
            GameObject.Destroy(iconGo);
            iconGo = null;
        }
		// heroID is used as the key into m_RoleDatas to get the config ID the icon is built from.
		int id = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[heroID]._ConfigId;
        iconGo = HeadIcon.CreateIcon(id);
        iconGo.transform.parent = transform;
        // Both settings are read on every call; int.Parse throws if the Y setting is not a whole
        // number. A scale setting of 0.8 gives a scale of (0.8, 0.8, 1).
        int PosY = int.Parse(Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("MainSceneActorHeadPosY").Value);
        float kong = System.Convert.ToSingle(Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("MainSceneActorHeadIcon").Value);
        iconGo.transform.localPosition = new Vector3(5f, (float)PosY, -8f);
        iconGo.transform.localScale = new Vector3(1.0f * kong, 1.0f * kong, 1);
        SetLayer(iconGo);

        if (HeroQualitySprite != null)
        {
            UnityUtility.SetHeroColourByEvolveStar(HeroQualitySprite, evovleStar);
        }
    }
    private void OnEnable()
    {
        // Any of these misses, or a heroID of 0, leaves the slot without an icon.
        if (Singleton<DataCenter>.Ins == null
            || Singleton<DataCenter>.Ins.m_PlayerData == null
            || TypeGear >= Singleton<DataCenter>.Ins.choosedRole.Count)
        {
            return;
        }
        int heroid = Singleton<DataCenter>.Ins.choosedRole[TypeGear].heroID;
        if (heroid == 0)
        {
            return;
        }
        createItemAnimationGO(heroid, Singleton<DataCenter>.Ins.choosedRole[TypeGear].GetEvoloveStar());
    }
    public void ResetItemAnimationData()
    {
        // Besides dropping the icon, this resets the quality sprite to the one-star colour.
        if (iconGo != null)
        {
            GameObject.Destroy(iconGo);
            iconGo = null;
        }
        if (HeroQualitySprite != null)
        {
            UnityUtility.SetHeroColourByEvolveStar(HeroQualitySprite, 1);
        }
    }
    // Use this for initialization
    void Awake()
    {
        setChoosedRoleData();
    }
    void Start()
    {
        // Only the collider's z changes to -10; x and y are kept. The object must have a
        // BoxCollider or this throws.
        transform.GetComponent<BoxCollider>().center = new Vector3(transform.GetComponent<BoxCollider>().center.x, transform.GetComponent<BoxCollider>().center.y, -10.0f);
    }
    public void OnDraggingGear(int dragTypeGear, bool isStart)
    {
        if (TypeGear != dragTypeGear)
        {
            return;
        }

    }
    // Update is called once per frame
    void Update()
    {

    }
    void OnDestroy()
    {
    }
}
