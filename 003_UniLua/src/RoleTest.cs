/*
 * Lays out one sprite per hero in the hire list, each taken from a template and placed on the grid
 * child named after its index. Rebuilds destroy the earlier sprites first, so the list always
 * matches the current hire list.
 */
using UnityEngine;
using System.Collections.Generic;
using DataModel;

public class RoleTest : MonoBehaviour
{
    public List<GameObject> mCurrentHeroList;
    public GameObject DefaultTemplate;
    public int NumberOfSlots;
    public GameObject grid;

    void Start()
    {
        // Start replaces whatever list the Inspector held, so only sprites built here are tracked.
        mCurrentHeroList = new List<GameObject>();
        initializeAllItems();
    }

    private void initializeAllItems()
    {
        for (int i = 0; i < mCurrentHeroList.Count; ++i)
        {
            Object.DestroyObject(mCurrentHeroList[i]);
        }
        mCurrentHeroList.Clear();
        // Without a template, the old sprites are still cleared but nothing new is built.
        if (DefaultTemplate == null)
        {
            return;
        }
        for (int i = 0; i < Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mHireHeroList.Count; ++i)
        {
            GameObject newRole = NGUITools.AddChild(this.gameObject, DefaultTemplate);
            newRole.GetComponent<UISprite>().spriteName = Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mHireHeroList[i]._ImageIcon;
            newRole.GetComponent<UISprite>().MakePixelPerfect();
            // The grid needs children named "0", "1", … for every hired hero; if one is missing,
            // FindChild returns null and this line throws.
            newRole.transform.position = grid.transform.FindChild(i.ToString()).position;
            newRole.name = i.ToString();
            mCurrentHeroList.Add(newRole);
        }
    }

    public void UpdateRoleUi()
    {
        initializeAllItems();
    }

    public GameObject getRole(int roleId)
    {
        // Returns null only when nothing is built; otherwise roleId is used straight as a list
        // index.
        if (mCurrentHeroList.Count > 0)
        {
            return mCurrentHeroList[roleId];
        }
        return null;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
