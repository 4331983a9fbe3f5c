using UnityEngine;

/// <summary>
/// The experience potion screen (the role screen's AddHeroExpBtn): a row (HeroExpItemSlot) for each of the
/// player's heroes, with its kind, stars, level and experience bar; a tap on a row feeds it the chosen potion.
/// </summary>
public class HeroExpDrugPanelLogic : MonoBehaviour
{
    public UIGrid HeroGrid;

    void Start()
    {
        GameObject heroItem = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/HeroShop/HeroExpItem");
        int index = 0;
        foreach (RoleData role in Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.Values)
        {
            HeroExpData data = new HeroExpData();
            data.iHeroID = role.heroID;
            foreach (HeroShopConfig config in Singleton<ConfigMG>.Ins.m_HeroShopTable.GetConfig().Values)
            {
                if (config.ActorHeroID == role.heroID)
                {
                    data.iHeroType = config.HeroType;
                }
            }
            data.iStarNum = role.GetEvoloveStar();
            data.iQuality = role.GetQuality();
            data.fExpBarValue = HeroExpLogic.GetHeroExpInfo(role.heroID, 0, out data.iCurExpNum, out data.iNeedExpNum, out data.iLevel);
            GameObject go = NGUITools.AddChild(HeroGrid.gameObject, heroItem);
            go.GetComponent<HeroExpItemSlot>().SetHeroItemData(data, index++);
        }
        HeroGrid.Reposition();
    }
}
