// Stand-in for NGUI's controls (event listener, buttons, button message, checkbox, input, slider, grid, table, text list, drag panels): state and layout, no drawing.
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

// A tap sends functionName(this object) to the target (this object when unset); properties, so the placeholders
// leave them unset unless they name them.
public class UIButtonMessage : MonoBehaviour
{
    public GameObject target { get; set; }
    public string functionName { get; set; }

    void OnClick()
    {
        if (enabled && !string.IsNullOrEmpty(functionName))
        {
            (target != null ? target : gameObject).SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
        }
    }
}

public class UIButton : MonoBehaviour
{
    private static readonly Color kDisabledColor = Color.grey;
    private bool m_Enabled = true;
    private Color m_DefaultColor = Color.white;
    private bool m_ColorSaved;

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
        UIWidget w = GetComponent<UIWidget>();
        if (w == null)
        {
            return;
        }
        if (!m_ColorSaved)
        {
            m_DefaultColor = w.color;
            m_ColorSaved = true;
        }
        w.color = shouldBeEnabled ? m_DefaultColor : kDisabledColor;
    }
}

// A toggle: a tap flips it; its check sprite shows when checked, and each change is sent to the event
// receiver as functionName(bool). The receiver is a property, so the placeholders leave it unset unless they name it.
public class UICheckbox : MonoBehaviour
{
    public UISprite checkSprite;
    [SerializeField]
    private bool m_Checked = true;

    public GameObject eventReceiver { get; set; }
    public string functionName { get; set; } = "OnActivate";

    public bool isChecked
    {
        get { return m_Checked; }
        set
        {
            bool changed = m_Checked != value;
            m_Checked = value;
            if (checkSprite != null)
            {
                checkSprite.alpha = value ? 1f : 0f;
            }
            if (changed && eventReceiver != null && !string.IsNullOrEmpty(functionName))
            {
                eventReceiver.SendMessage(functionName, value, SendMessageOptions.DontRequireReceiver);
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

    // Who hears the submit (the input itself when unset), and as what; properties, so the placeholders leave them
    // unset unless they name them.
    public GameObject eventReceiver { get; set; }
    public string functionName { get; set; } = "OnSubmit";

    // The typed text is confirmed (the Enter key, or the phone keyboard's done): the receiver hears
    // functionName(text) and the input is no longer selected.
    public void Submit()
    {
        GameObject receiver = eventReceiver != null ? eventReceiver : gameObject;
        receiver.SendMessage(functionName, m_Text, SendMessageOptions.DontRequireReceiver);
        m_Selected = false;
    }
}

public class UIProgressBar : MonoBehaviour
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

// Lays its active children out in one line of cells, cellWidth apart.
public class UIGrid : MonoBehaviour
{
    public float cellWidth = 200f;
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
        int x = 0;
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform t = transform.GetChild(i);
            if (t.gameObject.activeSelf)
            {
                t.localPosition = new Vector3(cellWidth * x, 0f, t.localPosition.z);
                x++;
            }
        }
    }
}

// Lays its active children out in one row, each as wide as its widgets.
public class UITable : MonoBehaviour
{
    public void Reposition()
    {
        float x = 0f;
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform t = transform.GetChild(i);
            if (t.gameObject.activeSelf)
            {
                t.localPosition = new Vector3(x, 0f, t.localPosition.z);
                x += WidthOf(t);
            }
        }
    }

    // The width of the widest widget on the child or below it.
    private static float WidthOf(Transform t)
    {
        float width = 0f;
        foreach (UIWidget w in t.GetComponentsInChildren<UIWidget>())
        {
            width = Mathf.Max(width, w.width);
        }
        return width;
    }
}

// Keeps the last kMaxEntries lines and shows them in its label, one a line.
public class UITextList : MonoBehaviour
{
    private const int kMaxEntries = 50;
    public UILabel textLabel;
    private List<string> m_Lines = new List<string>();

    public void Add(string text)
    {
        m_Lines.Add(text);
        while (m_Lines.Count > kMaxEntries)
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
