/*
 * Builds the arcade world ranking in Start. Each entry of ArcadeMG's ranking list becomes a row
 * instantiated from one shared prefab under the grid, and the grid is repositioned once at the
 * end. The first three names get NGUI color tags, and the level column shows the template index
 * modulo 1000.
 */
using UnityEngine;
using Cmd;

public class ArcadeRankPanelScript : MonoBehaviour {
	
	public UIGrid m_Grid;
    public UILabel m_Label;
    public UILabel TitleLabel;
    public UILabel RankLabel;
    public UILabel PlayerLabel;
    public UILabel LevelLabel;
	// Use this for initialization
	void Start () {
        TitleLabel.text = Localization.Localize("prefabs_07_01");
        RankLabel.text = Localization.Localize("prefabs_07_03");
        PlayerLabel.text = Localization.Localize("prefabs_07_02");
        LevelLabel.text = Localization.Localize("prefabs_07_04");
	    RankingData data = null;
	    Object obj = null;
	    GameObject go = null;
	    WorldBossRankingItem component = null;
		for(var i = 0 ; i < Singleton<ArcadeMG>.Ins._RankingList.list.Count; ++i)
		{
		    // The row prefab is loaded on the first iteration and reused, so an empty list loads
		    // nothing.
		    if (null == obj)
		    {
                obj = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/WorldBoss/RankingItem", typeof(GameObject)) as GameObject;
		    }
		    data = Singleton<ArcadeMG>.Ins._RankingList.list[i];
            go = Instantiate(obj) as GameObject;
            component = go.GetComponent<WorldBossRankingItem>();
            component.m_Order.text = data.ranking.ToString();
            // Only the last three digits are shown; for example, 12345 % 1000 = 345.
            component.m_Hurt.text = (data.templateidx % 1000).ToString();
		    // Colors follow list position i, not data.ranking, so the list must already be in rank
		    // order for the colors to match the ranks.
		    if (i == 0)
		    {
                component.m_Name1.text = "[FF8C00]" + data.rolename + "[-]";
		    }
            else if(i == 1)
		    {
                component.m_Name1.text = "[E400FF]" + data.rolename + "[-]";
		    }
            else if(i == 2)
		    {
                component.m_Name1.text = "[0081FF]" + data.rolename + "[-]";
		    }
		    else
		    {
                component.m_Name1.text = data.rolename;
		    }
            go.transform.parent = m_Grid.transform;
            go.transform.localScale = Vector3.one;
            go.transform.localPosition = Vector3.zero;
		}
        // Called once after every row is parented, so the grid lays them all out together.
        m_Grid.Reposition();

        m_Label.text = Localization.instance.Get("Dungeon_Text_002");
	}

    private void OnClickBack()
    {
        GameObject.Destroy(gameObject);
    }
}
