/*
 * Builds the icon for actor config 100100001 and places it at z -10.
 */
using UnityEngine;

public class TestIcon : MonoBehaviour
{
    void Start()
    {
        GameObject o = HeadIcon.CreateIcon(100100001);
        o.transform.localPosition = new Vector3(0, 0, -10f);
    }
}
