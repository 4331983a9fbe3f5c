// Stand-in for NGUI's controls (event listener, buttons, checkbox, input, slider, grid, table, text list, drag panels): state and layout, no drawing.
using System;
using System.Collections.Generic;
using UnityEngine;

// Receives the touch messages (OnClick, OnPress, OnDrag) a tap on its object sends and hands them to the delegates.
public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void BoolDelegate(GameObject go, bool state);
    public delegate void VectorDelegate(GameObject go, Vector2 delta);

    public VoidDelegate onClick;
    public BoolDelegate onPress;
    public VectorDelegate onDrag;

    void OnClick()
    {
        if (onClick != null)
        {
            onClick(gameObject);
        }
    }

    void OnPress(bool isPressed)
    {
        if (onPress != null)
        {
            onPress(gameObject, isPressed);
        }
    }

    void OnDrag(Vector2 delta)
    {
        if (onDrag != null)
        {
            onDrag(gameObject, delta);
        }
    }

    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        if (listener == null)
        {
            listener = go.AddComponent<UIEventListener>();
        }
        return listener;
    }
}

public class UIWidgetContainer : MonoBehaviour
{
}

public class UIButtonColor : UIWidgetContainer
{
    public Color disabledColor = Color.grey;
    protected Color m_DefaultColor = Color.white;
    protected bool m_ColorSaved;

    protected UIWidget TargetWidget
    {
        get { return GetComponent<UIWidget>(); }
    }
}

public class UIButton : UIButtonColor
{
    private bool m_Enabled = true;

    // A disabled button takes no taps: its collider is switched off when it has one.
    public bool isEnabled
    {
        get
        {
            Collider col = GetComponent<Collider>();
            return col != null ? col.enabled : m_Enabled;
        }
        set
        {
            if (isEnabled == value)
            {
                return;
            }
            m_Enabled = value;
            Collider col = GetComponent<Collider>();
            if (col != null)
            {
                col.enabled = value;
            }
            UpdateColor(value, false);
        }
    }

    public void UpdateColor(bool shouldBeEnabled, bool immediate)
    {
        UIWidget w = TargetWidget;
        if (w == null)
        {
            return;
        }
        if (!m_ColorSaved)
        {
            m_DefaultColor = w.color;
            m_ColorSaved = true;
        }
        w.color = shouldBeEnabled ? m_DefaultColor : disabledColor;
    }
}

// A toggle: a tap flips it; its check sprite shows when checked.
public class UICheckbox : MonoBehaviour
{
    public UISprite checkSprite;
    [SerializeField]
    private bool m_Checked = true;

    public bool isChecked
    {
        get { return m_Checked; }
        set
        {
            m_Checked = value;
            if (checkSprite != null)
            {
                checkSprite.alpha = value ? 1f : 0f;
            }
        }
    }

    void OnClick()
    {
        if (enabled)
        {
            isChecked = !isChecked;
        }
    }
}

public class UIInput : MonoBehaviour
{
    public UILabel label;
    // 0 = no limit.
    public int maxChars;
    [SerializeField]
    private string m_Text = "";
    private bool m_Selected;

    // The typed text; the label shows it.
    public string text
    {
        get { return m_Text; }
        set
        {
            m_Text = value ?? "";
            if (maxChars > 0 && m_Text.Length > maxChars)
            {
                m_Text = m_Text.Substring(0, maxChars);
            }
            if (label != null)
            {
                label.text = m_Text;
            }
        }
    }

    public bool selected
    {
        get { return m_Selected; }
        set { m_Selected = value; }
    }
}

public class UIProgressBar : UIWidgetContainer
{
    public Transform foreground;
}

public class UISlider : UIProgressBar
{
    [SerializeField]
    private float m_Value = 1f;

    // 0..1; a sliced or simple foreground is scaled across by the value.
    public float sliderValue
    {
        get { return m_Value; }
        set
        {
            m_Value = Mathf.Clamp01(value);
            if (foreground != null)
            {
                Vector3 s = foreground.localScale;
                foreground.localScale = new Vector3(m_Value, s.y, s.z);
            }
        }
    }
}

public class UIScrollBar : UIProgressBar
{
}

// Lays its children out in cells: maxPerLine of them a line (0 = one line), sorted by name when asked.
public class UIGrid : UIWidgetContainer
{
    public enum Arrangement
    {
        Horizontal,
        Vertical,
    }

    public Arrangement arrangement = Arrangement.Horizontal;
    public int maxPerLine;
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    public bool sorted;
    public bool hideInactive = true;
    public bool repositionNow;

    void Start()
    {
        Reposition();
    }

    void Update()
    {
        if (repositionNow)
        {
            Reposition();
        }
    }

    public void Reposition()
    {
        repositionNow = false;
        List<Transform> list = new List<Transform>();
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform t = transform.GetChild(i);
            if (!hideInactive || t.gameObject.activeSelf)
            {
                list.Add(t);
            }
        }
        if (sorted)
        {
            list.Sort(delegate(Transform a, Transform b) { return string.CompareOrdinal(a.name, b.name); });
        }
        int x = 0;
        int y = 0;
        foreach (Transform t in list)
        {
            float z = t.localPosition.z;
            t.localPosition = arrangement == Arrangement.Horizontal
                ? new Vector3(cellWidth * x, -cellHeight * y, z)
                : new Vector3(cellWidth * y, -cellHeight * x, z);
            if (++x >= maxPerLine && maxPerLine > 0)
            {
                x = 0;
                ++y;
            }
        }
    }
}

// Lays its children out by their widgets' sizes: columns of them a row (0 = one row), rows top down.
public class UITable : UIWidgetContainer
{
    public int columns;
    public Vector2 padding = Vector2.zero;
    public bool sorted;
    public bool hideInactive = true;

    public void Reposition()
    {
        List<Transform> list = new List<Transform>();
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform t = transform.GetChild(i);
            if (!hideInactive || t.gameObject.activeSelf)
            {
                list.Add(t);
            }
        }
        if (sorted)
        {
            list.Sort(delegate(Transform a, Transform b) { return string.CompareOrdinal(a.name, b.name); });
        }
        float x = 0f;
        float y = 0f;
        float rowHeight = 0f;
        int col = 0;
        foreach (Transform t in list)
        {
            Vector2 size = SizeOf(t);
            t.localPosition = new Vector3(x + padding.x, -(y + padding.y), t.localPosition.z);
            x += size.x + padding.x * 2f;
            rowHeight = Mathf.Max(rowHeight, size.y + padding.y * 2f);
            if (++col >= columns && columns > 0)
            {
                col = 0;
                x = 0f;
                y += rowHeight;
                rowHeight = 0f;
            }
        }
    }

    private static Vector2 SizeOf(Transform t)
    {
        Vector2 size = Vector2.zero;
        foreach (UIWidget w in t.GetComponentsInChildren<UIWidget>())
        {
            size.x = Mathf.Max(size.x, w.width);
            size.y = Mathf.Max(size.y, w.height);
        }
        return size;
    }
}

// Keeps the last maxEntries lines and shows them in its label, one a line.
public class UITextList : MonoBehaviour
{
    public UILabel textLabel;
    public int maxEntries = 50;
    private List<string> m_Lines = new List<string>();

    public void Add(string text)
    {
        m_Lines.Add(text);
        while (m_Lines.Count > maxEntries)
        {
            m_Lines.RemoveAt(0);
        }
        Show();
    }

    public void Clear()
    {
        m_Lines.Clear();
        Show();
    }

    private void Show()
    {
        if (textLabel == null)
        {
            textLabel = GetComponent<UILabel>();
        }
        if (textLabel != null)
        {
            textLabel.text = string.Join("\n", m_Lines);
        }
    }
}

public class UIDraggablePanel : MonoBehaviour
{
    // Whether the contents are moved back inside the clipped area after a reposition.
    public bool repositionClipping;
}

public class UIDragPanelContents : MonoBehaviour
{
}
