/*
 * Shows a hero's star rating with a fixed row of star sprites. Awake collects them, and
 * SetStarActive fills, empties or hides each one and centres the visible ones.
 */
using UnityEngine;
using System.Collections.Generic;

public class StarLayerLogic : MonoBehaviour 
{
    public GameObject LightLayer;

    public Vector3 m_vecStarCenter = new Vector3();
    public float m_fStarInterval;

    /// <summary>
    /// Replaced in Awake with the sprites "Sprite1" to "SpriteN" under LightLayer, where N is
    /// ms_iHeroStarMaxNum; a missing name makes Awake throw.
    /// </summary>
    public List<Transform> m_goStarList = new List<Transform>(UIGlobalData.ms_iHeroStarMaxNum);
    // Use this for initialization
	void Awake () {
        m_goStarList = new List<Transform>();
        for (int i = 0; i < UIGlobalData.ms_iHeroStarMaxNum; i++)
        {
            string tempName = "Sprite" + (i + 1).ToString();
            m_goStarList.Add(LightLayer.transform.FindChild(tempName).transform);
        }
	}

   //根据starNumId 进行设置
    public void SetStarActive(int star, int iMaxNum)
    {
        // star is clamped to the number of sprites, while iMaxNum is not.
        if ( star > m_goStarList.Count )
        {
            star = m_goStarList.Count;
        }
        // Example with five sprites, star 2 and iMaxNum 4: sprites 0 and 1 are filled, 2 and 3
        // show empty, and 4 is hidden.
        for (int i = 0; i < UIGlobalData.ms_iHeroStarMaxNum; i++)
        {
            if ( i < star )
            {
                m_goStarList[i].gameObject.SetActive(true);
                m_goStarList[i].GetComponent<UISprite>().spriteName = "star_55";
            }
            else if (i < iMaxNum)
            {
                m_goStarList[i].gameObject.SetActive(true);
                m_goStarList[i].GetComponent<UISprite>().spriteName = "star_empty";
            }
            else
            {
                m_goStarList[i].gameObject.SetActive(false);
            }
        }
        // The z of the centre is forced to -6 each call; only the first iMaxNum sprites are
        // centred around it.
        m_vecStarCenter = new Vector3(m_vecStarCenter.x, m_vecStarCenter.y, -6f);
        UnityUtility.SetUIGameObjectPosCenter(true, m_vecStarCenter, m_fStarInterval, m_goStarList, 0, iMaxNum);
    }
}
