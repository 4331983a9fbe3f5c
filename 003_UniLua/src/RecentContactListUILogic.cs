/*
 * Builds a popup list of chat contacts under a UIGrid. Each contact id becomes an instance of the
 * ContactItem prefab, filled through ContactItemUILogic.SetData with its name from the dictionary
 * and a talk type. The grid is then repositioned and the background's y scale is sized to the item
 * count. Fixed contacts come first and are not capped; recent contacts stop at MaxContactCount.
 * Any press on this object destroys the whole list.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Contacts list logic for chat panel
/// </summary>
public class RecentContactListUILogic : MonoBehaviour
{
    /// <summary>
    /// The background height is PADDING plus ITEM_HIGHT for each shown row; see
    /// calculateListBGHight.
    /// </summary>
    private const float PADDING = 25f;
    private const int ITEM_HIGHT = 34;

    public UIGrid ContactList;
    public GameObject ListBG;
    public int MaxContactCount = 10;

	void OnPress(bool isDown)
	{
		// OnPress fires on both press and release, so the list is destroyed as soon as it is
		// pressed down.
		Destroy (gameObject);
	}

    /// <summary>
    /// Init with the list
    /// </summary>
    /// <param name="fixContactsList"></param>
    /// <param name="recentContactsList"></param>
    /// <param name="recentContactsDict"></param>
    public void InitWithData(List<int> fixContactsList, List<int> recentContactsList, Dictionary<int, string> recentContactsDict)
    {
        // Every id in both lists must be a key in recentContactsDict, otherwise the indexer throws
        // KeyNotFoundException.
        int i = 0;
        // Add fix contacts first
        for (i = 0; i < fixContactsList.Count; i++)
        {
            GameObject contactItem = (GameObject)GameObject.Instantiate(DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/MarketPanel/ContactItem"));       // Item prefab path
            contactItem.transform.parent = ContactList.transform;
            // Setting transform.parent keeps the world transform, so scale is reset to 1 and z to
            // 0 to fit the grid's local space.
            contactItem.transform.localScale = new Vector3(1f, 1f, 1f);
            contactItem.transform.localPosition = new Vector3(contactItem.transform.localPosition.x, contactItem.transform.localPosition.y, 0);

            // The first fixed contact is set up for world chat and the second for public chat;
            // recent contacts below use Talk_Local_None with their own id.
            if (0 == i)
            {
                contactItem.GetComponent<ContactItemUILogic>().SetData(fixContactsList[i], recentContactsDict[fixContactsList[i]], TalkLocalType.Talk_Local_World);
            }
            else if (1 == i)
            {
                contactItem.GetComponent<ContactItemUILogic>().SetData(fixContactsList[i], recentContactsDict[fixContactsList[i]], TalkLocalType.Talk_Local_Public);
            }
        }

        // Add private chat recent contacts
        for (i = 0; i < recentContactsList.Count; i++)
        {
            // Recent contacts beyond MaxContactCount are skipped. calculateListBGHight applies the
            // same cap, so the background matches the rows shown.
            if (i >= MaxContactCount)
            {
                break;
            }

            GameObject contactItem = (GameObject)GameObject.Instantiate(DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/MarketPanel/ContactItem"));       // Item prefab path
            contactItem.transform.parent = ContactList.transform;
            contactItem.transform.localScale = new Vector3(1f, 1f, 1f);
            contactItem.transform.localPosition = new Vector3(contactItem.transform.localPosition.x, contactItem.transform.localPosition.y, 0);
            contactItem.GetComponent<ContactItemUILogic>().SetData(recentContactsList[i], recentContactsDict[recentContactsList[i]], TalkLocalType.Talk_Local_None);
        }

        ContactList.Reposition();
        Vector3 scale = ListBG.transform.localScale;
        // Only y is scaled; x keeps its current value.
        ListBG.transform.localScale = new Vector3(scale.x, calculateListBGHight(fixContactsList.Count, recentContactsList.Count), 1);
    }

    /// <summary>
    /// Init list with data
    /// </summary>
    /// <param name="recentContactsList"></param>
    /// <param name="recentContactsDict"></param>
    public void InitWithData(List<int> recentContactsList, Dictionary<int, string> recentContactsDict)
    {
        // Works like the three-argument overload but with no fixed contacts, so the height is
        // calculated with a fixed count of zero.
        for (int i = 0; i < recentContactsList.Count; i++)
        {
            if (i >= MaxContactCount)
            {
                break;
            }

            GameObject contactItem = (GameObject)GameObject.Instantiate(DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/MarketPanel/ContactItem"));       // Item prefab path
            contactItem.transform.parent = ContactList.transform;
            contactItem.transform.localScale = new Vector3(1f, 1f, 1f);
            contactItem.transform.localPosition = new Vector3(contactItem.transform.localPosition.x, contactItem.transform.localPosition.y, 0);
            contactItem.GetComponent<ContactItemUILogic>().SetData(recentContactsList[i], recentContactsDict[recentContactsList[i]], TalkLocalType.Talk_Local_None);
        }

        ContactList.Reposition();
        Vector3 scale = ListBG.transform.localScale;
        ListBG.transform.localScale = new Vector3(scale.x, calculateListBGHight(0, recentContactsList.Count), 1);
    }

    /// <summary>
    /// Calculate the hight of the BG
    /// </summary>
    /// <param name="fixCount"></param>
    /// <param name="itemCount"></param>
    private float calculateListBGHight(int fixCount, int itemCount)
    {
        // Example: with 2 fixed contacts, 12 recent ones and MaxContactCount 10, the recent count
        // clamps to 10 and the height is 25 + 34 * 12 = 433. With none fixed and 3 recent it is 25
        // + 34 * 3 = 127.
        if (itemCount > MaxContactCount)
        {
            itemCount = MaxContactCount;
        }

        // The fixed count is added without any cap.
        return (PADDING + (ITEM_HIGHT * (itemCount + fixCount)));
    }
}
