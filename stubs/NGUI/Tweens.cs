// Stand-in for NGUI's tweeners (UITweener, TweenAlpha, TweenPosition): they run over the engine's frames and call onFinished
// (and the event receiver's callWhenFinished).
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public enum Style
    {
        Once,
        Loop,
        PingPong,
    }

    public delegate void OnFinished(UITweener tween);

    public OnFinished onFinished;
    // Who hears callWhenFinished(tween) at the end; properties, so the placeholders leave them unset unless they name them.
    public GameObject eventReceiver { get; set; }
    public string callWhenFinished { get; set; }
    public Style style = Style.Once;
    public float delay;
    public float duration = 1f;
    // Loop and PingPong run on while isRepeat; otherwise they stop after playTimes passes.
    public int playTimes = 1;
    public bool isRepeat = true;

    private bool m_Started;
    private float m_StartTime;
    private float m_Factor;
    private float m_Direction = 1f;
    private int m_Passes;

    void Update()
    {
        if (!m_Started)
        {
            m_Started = true;
            m_StartTime = Time.time + delay;
        }
        if (Time.time < m_StartTime)
        {
            return;
        }
        // Time comes from the scaled Time.time and Time.deltaTime, whereas NGUI's tweener ignores
        // the time scale by default.
        m_Factor += (duration > 0f ? Time.deltaTime / duration : 1f) * m_Direction;
        bool finished = false;
        if (m_Factor > 1f || m_Factor < 0f)
        {
            m_Passes++;
            bool last = style == Style.Once || (!isRepeat && m_Passes >= playTimes);
            if (last)
            {
                m_Factor = Mathf.Clamp01(m_Factor);
                finished = true;
            }
            else if (style == Style.Loop)
            {
                m_Factor -= Mathf.Floor(m_Factor);
            }
            else
            {
                m_Factor = m_Factor > 1f ? 2f - m_Factor : -m_Factor;
                m_Direction = -m_Direction;
            }
        }
        // The factor reaches OnUpdate unshaped, a straight line from 0 to 1. This stub has none of
        // the easing methods or the animation curve that NGUI's tweener applies to it.
        OnUpdate(m_Factor);
        if (finished)
        {
            enabled = false;
            if (onFinished != null)
            {
                onFinished(this);
            }
            if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished))
            {
                eventReceiver.SendMessage(callWhenFinished, this, SendMessageOptions.DontRequireReceiver);
            }
        }
    }

    // Plays towards "to" (forward) or back towards "from".
    public void Play(bool forward)
    {
        m_Direction = forward ? 1f : -1f;
        enabled = true;
    }

    // Back to the start of the current direction, waiting for the delay again.
    public void Reset()
    {
        m_Started = false;
        m_Passes = 0;
        m_Factor = m_Direction > 0f ? 0f : 1f;
        OnUpdate(m_Factor);
    }

    protected abstract void OnUpdate(float factor);

    protected static T Begin<T>(GameObject go, float duration) where T : UITweener
    {
        T comp = go.GetComponent<T>();
        if (comp == null)
        {
            comp = go.AddComponent<T>();
        }
        comp.m_Started = false;
        comp.m_Passes = 0;
        comp.m_Factor = 0f;
        comp.m_Direction = 1f;
        comp.duration = duration;
        comp.style = Style.Once;
        comp.onFinished = null;
        comp.enabled = true;
        return comp;
    }

    // A zero duration lands on "to" at once.
    protected void FinishAtOnce()
    {
        if (duration <= 0f)
        {
            OnUpdate(1f);
            enabled = false;
        }
    }
}

// Fades the widget on its object (or the first below it).
public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    private UIWidget Widget
    {
        get
        {
            UIWidget w = GetComponent<UIWidget>();
            return w != null ? w : GetComponentInChildren<UIWidget>();
        }
    }

    public float alpha
    {
        get
        {
            UIWidget w = Widget;
            return w != null ? w.alpha : 1f;
        }
        set
        {
            UIWidget w = Widget;
            if (w != null)
            {
                w.alpha = value;
            }
        }
    }

    protected override void OnUpdate(float factor)
    {
        alpha = Mathf.Lerp(from, to, factor);
    }

    public static TweenAlpha Begin(GameObject go, float duration, float alpha)
    {
        TweenAlpha comp = Begin<TweenAlpha>(go, duration);
        comp.from = comp.alpha;
        comp.to = alpha;
        comp.FinishAtOnce();
        return comp;
    }

    public static TweenAlpha Begin(GameObject go, float duration, float from, float to)
    {
        TweenAlpha comp = Begin<TweenAlpha>(go, duration);
        comp.from = from;
        comp.to = to;
        comp.alpha = from;
        comp.FinishAtOnce();
        return comp;
    }
}

public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;

    protected override void OnUpdate(float factor)
    {
        transform.localPosition = Vector3.Lerp(from, to, factor);
    }

    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
    {
        TweenPosition comp = Begin<TweenPosition>(go, duration);
        comp.from = go.transform.localPosition;
        comp.to = pos;
        comp.FinishAtOnce();
        return comp;
    }
}
