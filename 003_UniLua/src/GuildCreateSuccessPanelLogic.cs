/*
 * Plays the guild-created animation and then closes itself. Node2 starts hidden 1400 units up.
 * When a tween calls OnBounceInFinish, Node2 slides to y 60 in 0.2 seconds, then after 1 second
 * the backgrounds fade over 0.8 seconds. When Bg1's fade ends, the panel closes and the stored
 * callback runs.
 */
using UnityEngine;

public class GuildCreateSuccessPanelLogic : MonoBehaviour
{
    public GameObject Node1;
    public GameObject Node2;
    public GameObject BlackBg;

    /// <summary>
    /// Slide time for Node2 in seconds.
    /// </summary>
    private float duration = 0.2f;
    /// <summary>
    /// Delay in seconds between the end of the slide and the start of the fade.
    /// </summary>
    private float ShowInterval = 1.0f;
    private float DisAppearDuration = 0.8f;

    private GuildCreateSuccessCallBack m_CallBack;

    void Awake()
    {
        // Node2 starts far above its final y of 60 so the tween in ShowNode2 slides it down.
        Node2.transform.localPosition = new Vector3(0, 1400, 0);
        Node2.SetActive(false);
    }

    void Start () 
    {
        
    }

    void OnBounceInFinish(UITweener tween)
    {
        ShowNode2();
    }

    private void ShowNode2()
    {
        Node2.SetActive(true);

        Holoville.HOTween.HOTween.To(Node2.transform, duration, new Holoville.HOTween.TweenParms().Prop("localPosition", new Vector3(0, 60, 0))
            .OnComplete(SwitchInterval));
    }

    private void SwitchInterval()
    {
        // Disappear is called by name through Invoke after ShowInterval seconds.
        Invoke("Disappear", ShowInterval);
    }

    private void Disappear()
    {
        BlackBg.SetActive(false);
        // Only Bg1's tween has an OnComplete, so closing depends on this tween finishing.
        Holoville.HOTween.HOTween.To(Node1.transform.FindChild("Bg1").GetComponent<UISprite>(), DisAppearDuration, new Holoville.HOTween.TweenParms().Prop("alpha", 0)
            .OnComplete(AlphaChangeComplete));
        Holoville.HOTween.HOTween.To(Node1.transform.FindChild("Bg2").GetComponent<UISprite>(), DisAppearDuration, new Holoville.HOTween.TweenParms().Prop("alpha", 0));
        Holoville.HOTween.HOTween.To(Node1.transform.FindChild("Bg3").GetComponent<UISprite>(), DisAppearDuration, new Holoville.HOTween.TweenParms().Prop("alpha", 0));
        // Node2 fades to 0.001 instead of 0.
        Holoville.HOTween.HOTween.To(Node2.GetComponent<UISprite>(), DisAppearDuration, new Holoville.HOTween.TweenParms().Prop("alpha", 0.001f));
    }

    private void AlphaChangeComplete()
    {
        UiFactory.Ins.UnshowUI(gameObject, UIEffectType.None);
        // The callback is called without a null check, so setCallBackFunc has to be called before
        // the fade ends.
        m_CallBack();
    }

    public void setCallBackFunc(GuildCreateSuccessCallBack _callback)
    {
        m_CallBack = _callback;
    }
}
