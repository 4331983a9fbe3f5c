/*
 * Builds a menu slot's badge and lock overlay on wake and exposes toggles for them. Awake first
 * finds the Notice badge with its Texture and Label children and spawns a MenuLock prefab under
 * the slot. SetItemData then loads the icon into the badge texture and marks the slot opened, so
 * the lookups must run first. Other scripts flip the lock with SetIfOpened, set the badge count
 * with SetNotice, and add or remove an effect child.
 */
using UnityEngine;
public class MenuItemSlot : MonoBehaviour
{
	//Icon贴图
	UITexture _Icon;
	//红点
	UILabel _NoticeNum;
	GameObject Notice;
	GameObject UiEffect;
    GameObject menuLock;
    public GameObject btnSet;
 
    void Awake()
	{
		findResources();
		Notice.SetActive(false);
		
		SetItemData();
	}
    void Start()
    {
        if(btnSet!=null)
        UIEventListener.Get(btnSet).onClick = (obj) =>
        {
            onClickSetting(obj);
        };
    }
    void onClickSetting(GameObject obj)
    {
        DebugEx.Info("点击了设置!");
        GlobalMG.Ins.m_MainScene.OnMenuItem_Settting_Clicked();
    }
    void findResources()
	{
		Notice = this.transform.FindChild("Notice").gameObject;
		_Icon = Notice.transform.FindChild("Texture").GetComponent<UITexture>();
		_NoticeNum = Notice.transform.FindChild("Label").GetComponent<UILabel>();
		_NoticeNum.transform.localPosition = new Vector3(0, -3, -12);
		Notice.transform.localPosition = new Vector3(-23, 22, 0);
        GameObject go_lock= InputOutputMG.Ins.LoadResource("Prefab/UI/MainScenePanel/MenuLock");
        menuLock = NGUITools.AddChild(gameObject,go_lock);
        string spriteName= transform.FindChild("Background").GetComponent<UISprite>().spriteName;
        // The lock's grey sprite is named after the slot's Background sprite plus "_gary", so a
        // background "menu_shop" needs a "menu_shop_gary" sprite to exist.
        menuLock.transform.FindChild("MenuGrey").GetComponent<UISprite>().spriteName = spriteName + "_gary";
        menuLock.transform.FindChild("MenuGrey").GetComponent<UISprite>().MakePixelPerfect();
    }
    //设置菜单内容
    public void SetItemData()
	{        
		TexTexture itemTexture = TextureAtlasMG.Ins.getTextureByName("slot_6_1", "IconAtlas");
        if (itemTexture != null)
        {
           itemTexture.setUITexture(_Icon);
        }
        SetIfOpened(true);
		
	}
    public void SetIfOpened(bool open)
    {
        // The lock overlay is visible only while the slot is closed, so SetIfOpened(true) hides
        // it.
        menuLock.SetActive(!open);
    }
    public void SetNotice(int num)
	{
		// Zero and negative counts hide the badge, and only a positive count shows it with that
		// number.
		if (num <= 0)
		{
			Notice.SetActive(false);
		}
		else
		{
			Notice.SetActive(true);
			_NoticeNum.text = num.ToString();
		}
	}

	public void AddUiEffect()
	{
		GameObject go = InputOutputMG.Ins.LoadResource("Effect/prefab/ui_tx");
		// The effect child is created at most once while UiEffect is set, so a repeated call
		// reuses and repositions the existing one.
		if ((go!= null)
		   && (UiEffect==null)) {
			UiEffect = NGUITools.AddChild(gameObject, go);
        }
    //设置特效渲染层级
        RoleHeadIamgeAnimation.SetLayer(UiEffect);
		UiEffect.transform.localPosition =new Vector3(0, 0, 1);
	}
    
	public void DeleteUiEffect()
	{
		if (UiEffect != null) {
			Destroy (UiEffect);
		}
	}

	void Update()
	{ 
		
	}

}
