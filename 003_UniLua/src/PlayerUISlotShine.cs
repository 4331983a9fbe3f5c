/*
 * Shows and hides a glow overlay on a UI slot. The overlay is built from prefabShine as a child
 * the first time it is needed, and after that it is reused by toggling it active. OnSlotShine
 * turns the glow on or off directly. OnIntoBagShine shows it and fades it out with a one-off alpha
 * tween that hides it when done. OnSlotHighLight spreads a selection across every slot component
 * under radioButtonRoot, and all of these paths share the lazily created shineSprite and
 * _tweenAlpha fields.
 */
using UnityEngine;

/// <summary>
/// 玩家UI中，滑动格子
/// </summary>
public class PlayerUISlotShine : MonoBehaviour {

    public GameObject prefabShine;  //动画预制体
    /// <summary>
    /// When null, OnSlotHighLight does nothing.
    /// </summary>
    public Transform radioButtonRoot;   //单选只能点击其中一个，指定根节点目录

    /// <summary>
    /// Stays null until the first show; after that it is only activated or deactivated, never
    /// rebuilt.
    /// </summary>
    private GameObject shineSprite; //动画图片
    private TweenAlpha _tweenAlpha;    //透明度变化

	void Start () {

	}

    void Update()
    {

    }

    /// <summary>
    /// 滑动的时候血管动画特效
    /// </summary>
    /// <param name="isShine"></param>
    public void OnSlotShine(bool isShine)
    {
        if (isShine)
        {
            if (shineSprite == null)
            {
                shineSprite = NGUITools.AddChild(gameObject, prefabShine, true);
                // Depth is set only when the overlay is created, so whichever of OnSlotShine (7)
                // or OnIntoBagShine (5) runs first decides it for the life of this object.
                UISprite spriteBg = this.shineSprite.GetComponentInChildren<UISprite>();
                spriteBg.depth = 7;
            }
            else
            {
                NGUITools.SetActive(shineSprite, true);
            }
        }
        else
        {
            // Hiding before anything was ever shown does nothing.
            if (shineSprite != null)
            {
                NGUITools.SetActive(shineSprite, false);
            }
        }
    }

    /// <summary>
    /// 滑动到背包中的动画
    /// </summary>
    public void OnIntoBagShine()
    {
        if (shineSprite == null)
        {
            shineSprite = NGUITools.AddChild(gameObject, prefabShine, true);
            UISprite spriteBg = this.shineSprite.GetComponentInChildren<UISprite>();
            spriteBg.depth = 5;         //底部

        }
        else
        {
            NGUITools.SetActive(shineSprite, true);
        }

        // The tween component is added once, then reconfigured on every call.
        if (_tweenAlpha == null)
        {
            _tweenAlpha = shineSprite.AddComponent<TweenAlpha>();
        }     
        _tweenAlpha.duration = 0.1f;     //动画的位移时间
        _tweenAlpha.enabled = false;        //不会再次一运行游戏就开始动作(设置预设常规属性) 
        _tweenAlpha.style = UITweener.Style.PingPong;      //往返播放 
        _tweenAlpha.playTimes = 1;       //播放次数:  
        _tweenAlpha.isRepeat = false;    //设置循环

        resetTweenPositionAnimation();   //重置起始和目标方位
    }

    /// <summary>
    /// 透明度变化动作
    /// </summary>
    private void resetTweenPositionAnimation()
    {
        if (_tweenAlpha != null)
        {
            // Fades from fully opaque to transparent, so with a duration of 0.1 the glow
            // disappears in a tenth of a second.
            _tweenAlpha.to = 0.0f;
            _tweenAlpha.from = 1.0f;

            _tweenAlpha.Reset();  //重置 
            _tweenAlpha.Play(true);     //播放 
            _tweenAlpha.onFinished = OnFinishAnimation;        //动画完成回调
        }
    }

    /// <summary>
    /// Hides the glow object once the fade ends; the next show reactivates it.
    /// </summary>
    private void OnFinishAnimation(UITweener tween)
    {
        NGUITools.SetActive(shineSprite, false);
    }

    public void OnSlotHighLight(bool state)
    {
        if (this.radioButtonRoot != null)
        {
            if (state)
            {
                // The true argument includes inactive children, so hidden slots are updated too.
                PlayerUISlotShine[] slots = this.radioButtonRoot.GetComponentsInChildren<PlayerUISlotShine>(true);
                foreach (PlayerUISlotShine slotShine in slots)
                {
                    // Other slots that share this root are switched off. This slot, and any nested
                    // slot whose radioButtonRoot points elsewhere, are switched on.
                    if (slotShine != this && slotShine.radioButtonRoot == this.radioButtonRoot)
                    {
                        slotShine.OnSlotShine(false);
                    }
                    else
                    {
                        slotShine.OnSlotShine(true);
                    }
                }
            }
            else
            {
                // Turning off clears the glow on every slot under the root, this one included.
                PlayerUISlotShine[] slots = this.radioButtonRoot.GetComponentsInChildren<PlayerUISlotShine>(true);
                foreach (PlayerUISlotShine slotShine in slots)
                {
                  
                    slotShine.OnSlotShine(false);
                    
                }
            }
        }
    }


}
