using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A scroll list that reuses a few row objects for any number of data rows.
/// </summary>
public class UIDraggablePanelEx : MonoBehaviour
{
    // Fills the row object go (pool slot iObjectIndex) with data row iDataIndex.
    public delegate void ItemDataUpdate(GameObject go, int iObjectIndex, int iDataIndex);
    // Asks for more data rows when the list is dragged up past its last row.
    public delegate void DragUpTop();

    // Number of data rows.
    public int ItemMaxCount;

    private List<GameObject> m_Items = new List<GameObject>();
    private ItemDataUpdate m_ItemDataUpdate;
    private DragUpTop m_DragUpTop;
    // Data row shown by the first row object.
    private int m_FirstIndex;

    public void AddChildGameObject(GameObject go)
    {
        m_Items.Add(go);
    }

    // The row object at pool slot iObjectIndex.
    public GameObject GetChildObject(int iObjectIndex)
    {
        return m_Items[iObjectIndex];
    }

    public void SetItemDataUpdate(ItemDataUpdate update)
    {
        m_ItemDataUpdate = update;
    }

    public void SetDragUpTopDelegate(DragUpTop dragUpTop)
    {
        m_DragUpTop = dragUpTop;
    }

    // Forgets the row objects, destroying them when bDestroy is set.
    public void removeAllChild(bool bDestroy)
    {
        if (bDestroy)
        {
            foreach (GameObject go in m_Items)
            {
                Destroy(go);
            }
        }
        m_Items.Clear();
        m_FirstIndex = 0;
    }

    // Refills every row object; bResetPosition scrolls back to the first row.
    public void UpdateAllItems(bool bResetPosition = false)
    {
        if (bResetPosition)
        {
            m_FirstIndex = 0;
        }
        m_FirstIndex = Mathf.Clamp(m_FirstIndex, 0, Mathf.Max(0, ItemMaxCount - m_Items.Count));
        for (int i = 0; i < m_Items.Count; i++)
        {
            int iDataIndex = m_FirstIndex + i;
            if (iDataIndex < ItemMaxCount)
            {
                m_Items[i].SetActive(true);
                if (m_ItemDataUpdate != null)
                {
                    m_ItemDataUpdate(m_Items[i], i, iDataIndex);
                }
            }
            else
            {
                m_Items[i].SetActive(false);
            }
        }
    }

    // Scrolls so that data row iDataIndex is the first shown.
    public void EnsureVisible(int iDataIndex)
    {
        m_FirstIndex = iDataIndex;
        UpdateAllItems(false);
    }

    // Scrolls back to the first row; the rows are refilled by the next UpdateAllItems, as the caller may not have set the
    // new row count yet.
    public void ResetPosition()
    {
        m_FirstIndex = 0;
    }

    // A drag up shows the next data row; past the last one it asks for more.
    void OnDrag(Vector2 delta)
    {
        if (delta.y <= 0f)
        {
            return;
        }
        if (m_FirstIndex + m_Items.Count < ItemMaxCount)
        {
            EnsureVisible(m_FirstIndex + 1);
        }
        else if (m_DragUpTop != null)
        {
            m_DragUpTop();
        }
    }
}
