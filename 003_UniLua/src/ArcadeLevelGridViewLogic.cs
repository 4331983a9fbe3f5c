using UnityEngine;

/// <summary>
/// The floors from the current one on, one a child of the grid, each named by its level.
/// </summary>
public class ArcadeLevelGridViewLogic : MonoBehaviour
{
    public UIGrid Grid;

    // A child past the last floor of the table is hidden.
    public void RefreshUI()
    {
        int templateIdx = Singleton<ArcadeMG>.Ins._ArcadeData.templateidx;
        for (int i = 0; i < Grid.transform.childCount; i++)
        {
            GameObject item = Grid.transform.GetChild(i).gameObject;
            LevelConfig config;
            if (Singleton<ConfigMG>.Ins.m_LevelTable.GetConfig().TryGetValue(templateIdx + i, out config))
            {
                item.SetActive(true);
                item.GetComponentInChildren<UILabel>().text = string.Format(Localization.Localize(config.LevelName), config.LevelLevel);
            }
            else
            {
                item.SetActive(false);
            }
        }
        Grid.Reposition();
    }
}
