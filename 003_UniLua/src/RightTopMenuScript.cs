/*
 * Opens and collapses the top-right menu strip with short position tweens. Start hooks the Menu
 * button and applies the stored open state. Each click flips that state, and ControlMenuPanel
 * swaps the button sprite and slides the horizontal content and its background. Because Opened is
 * static, the open or closed state carries over to later instances of this script.
 */
using UnityEngine;

public class RightTopMenuScript : MonoBehaviour
{
    public int itemNum = 0;		//商店里道具的数量
    /// <summary>
    /// Also sizes NewGuideMainScene's horizontal button array and sets how far the strip slides
    /// when closed.
    /// </summary>
    public static int HorizontalItemCount = 9;	//横向菜单按钮数
    public static int HorizontalItemBgCount = 9;	//横向菜单按钮背景数
    int ItemIndex = 0;		//道具的类型，编号
    public GameObject MoveBar;	//移动条
    public GameObject Menu;	//菜单
    public GameObject HorizontalMoveContent;//横向菜单移动物体
    public GameObject VerticalMoveContent;	//竖向菜单移动物体
    public GameObject HorizontalMenuBg;		//横向菜单背景
    public GameObject VerticalMenuBg;		//竖向菜单背景

    public static int VerticalItemCount = 0;	//竖向菜单按钮数
    public static int VerticalItemBgCount = 0;	//竖向菜单按钮背景数
    static bool Opened = true;

    private TweenPosition _tweenPosition;
    void Start()
    {
        UIEventListener.Get(Menu).onClick = OnMenuBtnClicked;
        ControlMenuPanel(Opened);
    }
    void OnMenuBtnClicked(GameObject obj)
    {
        ControlMenuPanel(!Opened);
        Opened = !Opened;
    }
    public void ControlMenuBtnClick(bool open)
    {
        // Acts like a menu click, so the state flips whichever value of open is passed.
        ControlMenuPanel(!Opened);
        Opened = !Opened;
    }
    void ControlMenuPanel(bool open)
    {
        if (open)
        {//打开菜单
            UISprite temp = Menu.transform.FindChild("Background").gameObject.GetComponent<UISprite>();
            // "N_I" is the sprite for the open state and "N_I_04" for the collapsed state;
            // MarkAsChanged makes NGUI redraw the swapped sprite.
            temp.spriteName = "N_I";
            temp.MarkAsChanged();
        }
        else
        {//收起菜单
            UISprite temp = Menu.transform.FindChild("Background").gameObject.GetComponent<UISprite>();
            temp.spriteName = "N_I_04";
            temp.MarkAsChanged();
        }
        ControlHorizontalMenuPanel(open);
    }
    void ControlHorizontalMenuPanel(bool open)
    {
        Vector3 from;
        Vector3 to_bg;
        if (!open)
        {
            // When closed, the content slides to x = 9 × 110 = 990 and the background drops to y =
            // -120; when open, the content returns to the origin and the background sits at y =
            // -22. The variable from is the target passed to TweenPosition.Begin, which tweens
            // from the current position.
            from = new Vector3(HorizontalItemBgCount * 110, 0, 0);
            to_bg = new Vector3(0, -120, 0);
        }
        else
        {
            from = new Vector3(0, 0, 0);
            to_bg = new Vector3(0, -22, 0);
        }
        // The content's BoxCollider is enabled for the slide and turned off again in
        // ControlHorizontalFinished once the content tween ends.
        HorizontalMoveContent.GetComponent<BoxCollider>().enabled = true;
        TweenPosition.Begin(HorizontalMoveContent , 0.2f, from).onFinished=ControlHorizontalFinished;
        TweenPosition.Begin(HorizontalMenuBg,0.2f, to_bg);
    }
    void ControlHorizontalFinished(UITweener tween)
    {
        HorizontalMoveContent.GetComponent<BoxCollider>().enabled = false;
    }
    void ControlVerticalMenuPanel(bool open)
    {
        Vector3 from;
        Vector3 to_bg;
        if (!open)
        {
            // With VerticalItemBgCount at zero, the closed content target is also the origin, and
            // only the background moves, to x = 70.
            from = new Vector3(0, -VerticalItemBgCount * 110, 0);
            to_bg = new Vector3(70, 0, 0);
        }
        else
        {
            from = new Vector3(0, 0, 0);
            to_bg = new Vector3(0, 0, 0);
        }
        TweenPosition.Begin(VerticalMoveContent , 0.2f, from);
        TweenPosition.Begin(VerticalMenuBg ,0.2f, to_bg);
    }
    //道具的点击响应事件
    void OnItemClicked(GameObject obj)
    {
        // The clicked object's name must be an integer, because any other name makes int.Parse
        // throw; every case only breaks.
        ItemIndex = int.Parse(obj.name);
        switch (ItemIndex)
        {
            case 0:
                break;
            case 1:
                break;
            case 2:
                break;
            case 3:
                break;
            case 4:
                break;
            case 5:
                break;
            case 6:
                break;
            default:
                break;
        }
    }
    void addTweenPositionScript()
    {
        // MoveBar must already carry a TweenPosition, and this sets its duration to 0.2 seconds
        // and disables it until resetTweenPositionAnimation plays it.
        _tweenPosition = MoveBar.GetComponent<TweenPosition>();
        _tweenPosition.duration = 0.2f;
        _tweenPosition.enabled = false;
    }
    void resetTweenPositionAnimation(Vector3 from, Vector3 to)
    {
        _tweenPosition.to = to;
        // The start is taken from MoveBar's current local position, so the from argument is not
        // read.
        _tweenPosition.from = MoveBar.transform.localPosition;
        _tweenPosition.Reset();
        _tweenPosition.Play(true);
    }
    void OnFinish(UITweener tween)
    {
        // Destroys the whole GameObject this script sits on, not just the tweened object.
        Destroy(gameObject);
    }
    // Update is called once per frame
    void Update()
    {
    }
}
