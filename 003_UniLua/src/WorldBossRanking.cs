/*
 * Builds the boss damage ranking once in Start from the BossRoleList cached by WorldBossMG. It
 * instantiates one row per entry under a grid and lays the grid out after all rows are added. Rows
 * keep list order, and the first three get colored names.
 */
using System;
using Cmd;
using UnityEngine;

public class WorldBossRanking : MonoBehaviour
{
    public UIGrid m_Grid;
    public UILabel m_Label;
 
    public UILabel TitleLabel;        
    public UILabel RankLabel;         
    public UILabel PlayerLabel;     
    public UILabel DamageLabel;       
    public UILabel NoticeLabel;        

    // Use this for initialization
    void Start()
    {
        TitleLabel.text = Localization.Localize("prefabs_99_01");
        RankLabel.text = Localization.Localize("prefabs_99_03");
        PlayerLabel.text = Localization.Localize("prefabs_99_02");
        DamageLabel.text = Localization.Localize("prefabs_99_04");
        NoticeLabel.text = Localization.Localize("prefabs_99_05");

        BossRole bossRole = null;
        UnityEngine.Object item = null;
        GameObject gObjItem = null;
        WorldBossRankingItem worldBossRankingItem = null;
        for (int i = 0; i < Singleton<DataCenter>.Ins.m_WorldBossData.m_BossRoleList.list.Count; i++)
        {
            // The row prefab is loaded on the first pass and reused; with an empty list nothing is
            // loaded and the grid stays empty.
            if (null == item)
            {
                item = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/WorldBoss/RankingItem");
            }

            bossRole = Singleton<DataCenter>.Ins.m_WorldBossData.m_BossRoleList.list[i];
            gObjItem = Instantiate(item) as GameObject;
            worldBossRankingItem = gObjItem.GetComponent<WorldBossRankingItem>();
            // The displayed rank comes from the entry's own index field, while the coloring below
            // depends on list position i.
            worldBossRankingItem.m_Order.text = bossRole.index.ToString();            
            worldBossRankingItem.m_Hurt.text = bossRole.totaldamage.ToString();
            if (i == 0)
            {
                // NGUI color markup: the bracketed tag opens a color and [-] restores the previous
                // one.
                worldBossRankingItem.m_Name1.text = "[FF8C00]" + bossRole.rolename + "[-]";
            }
            else if (i == 1)
            {
                worldBossRankingItem.m_Name1.text = "[E400FF]" + bossRole.rolename + "[-]";
            }
            else if (i == 2)
            {
                worldBossRankingItem.m_Name1.text = "[0081FF]" + bossRole.rolename + "[-]";
            }
            else
            {
                worldBossRankingItem.m_Name1.text = bossRole.rolename;
            }
            // Setting the parent keeps the world transform, so local scale and position are reset
            // here, and Reposition then lays out the rows.
            worldBossRankingItem.transform.parent = m_Grid.transform;
            worldBossRankingItem.transform.localScale = Vector3.one;
            worldBossRankingItem.transform.localPosition = Vector3.zero;
        }

        m_Grid.Reposition();

        m_Label.text = Localization.instance.Get("TheWorldBOSS_text_005");
    }

    void OnClickBack()
    {
        Destroy(this.gameObject);
    }
}
