using UnityEngine;

/// <summary>
/// Keeps a grid of m_TotalItems cells centred on its parent while enabled.
/// </summary>
public class UIGridOnCenterScript : MonoBehaviour
{
    public int m_TotalItems;

    void Update()
    {
        UIGrid grid = GetComponent<UIGrid>();
        Vector3 pos = transform.localPosition;
        transform.localPosition = new Vector3(-grid.cellWidth * (m_TotalItems - 1) / 2f, pos.y, pos.z);
    }
}
