using UnityEngine;

// 工具: helpers the screens share for finding children and filling their labels.
public static class UnityUtility
{
    // Depth-first search under root for a descendant named name; found stays null when none is.
    public static void FindChildTraversing(Transform root, string name, ref GameObject found)
    {
        foreach (Transform child in root)
        {
            if (found != null)
            {
                return;
            }
            if (child.name == name)
            {
                found = child.gameObject;
                return;
            }
            FindChildTraversing(child, name, ref found);
        }
    }

    // Sets the text of the label on the descendant of parent named childName.
    public static void SetChildObjectValue(GameObject parent, string childName, string value)
    {
        GameObject child = null;
        FindChildTraversing(parent.transform, childName, ref child);
        if (child == null)
        {
            DebugEx.Error("SetChildObjectValue: no child " + childName + " under " + parent.name);
            return;
        }
        UILabel label = child.GetComponent<UILabel>();
        if (label != null)
        {
            label.text = value;
        }
    }
}
