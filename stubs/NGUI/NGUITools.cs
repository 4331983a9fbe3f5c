// Stand-in for NGUI's NGUITools: child creation, activation, random range and symbol stripping.
using System.Text;
using UnityEngine;

public static class NGUITools
{
    // An instance of the prefab placed under the parent at its origin, on the parent's layer.
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = (GameObject)Object.Instantiate(prefab);
        if (parent != null)
        {
            Transform t = go.transform;
            t.parent = parent.transform;
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.identity;
            t.localScale = Vector3.one;
            go.layer = parent.layer;
        }
        return go;
    }

    // The flag asks the editor to record the creation for undo; it changes nothing at run time.
    public static GameObject AddChild(GameObject parent, GameObject prefab, bool undo)
    {
        return AddChild(parent, prefab);
    }

    // A new child carrying the widget, drawn above every widget already under the parent.
    public static T AddWidget<T>(GameObject go) where T : UIWidget
    {
        int depth = -1;
        foreach (UIWidget w in go.GetComponentsInChildren<UIWidget>(true))
        {
            depth = Mathf.Max(depth, w.depth);
        }
        GameObject child = new GameObject(typeof(T).Name);
        child.transform.parent = go.transform;
        child.layer = go.layer;
        T widget = child.AddComponent<T>();
        widget.depth = depth + 1;
        return widget;
    }

    public static T FindInParents<T>(GameObject go) where T : Component
    {
        if (go == null)
        {
            return null;
        }
        for (Transform t = go.transform; t != null; t = t.parent)
        {
            T comp = t.GetComponent<T>();
            if (comp != null)
            {
                return comp;
            }
        }
        return null;
    }

    // Both ends included.
    public static int RandomRange(int min, int max)
    {
        if (min == max)
        {
            return min;
        }
        return Random.Range(min, max + 1);
    }

    public static void SetActive(GameObject go, bool state)
    {
        if (go != null)
        {
            go.SetActive(state);
        }
    }

    // The text without its [rrggbb] colour codes and [-] ends.
    public static string StripSymbols(string text)
    {
        if (text == null)
        {
            return null;
        }
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < text.Length; i++)
        {
            if (text[i] == '[')
            {
                if (i + 2 < text.Length && text[i + 1] == '-' && text[i + 2] == ']')
                {
                    i += 2;
                    continue;
                }
                if (i + 7 < text.Length && text[i + 7] == ']' && IsHex(text, i + 1, 6))
                {
                    i += 7;
                    continue;
                }
            }
            sb.Append(text[i]);
        }
        return sb.ToString();
    }

    private static bool IsHex(string s, int start, int count)
    {
        for (int i = start; i < start + count; i++)
        {
            if (!System.Uri.IsHexDigit(s[i]))
            {
                return false;
            }
        }
        return true;
    }
}
