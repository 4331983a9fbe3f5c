/*
 * Puts the edge icon from IconAtlas into _Icon on start, then passes the private message count to
 * RefreshUI, which deactivates this notice's game object whatever the count is.
 */
using UnityEngine;

public class PrivateMsgNoticeLogic : MonoBehaviour
{

	//图标
	public UITexture _Icon;
	//消息数量
	public UILabel _NoticeNum;

	// Use this for initialization
	void Start()
	{
		//加载图标
		TexTexture pic = Singleton<TextureAtlasMG>.Ins.getTextureByName("edge", "IconAtlas");
		if (pic != null)
		{
			pic.setUITexture(_Icon);
		}

		RefreshUI(Singleton<GlobalMG>.Ins.m_ChatMsgController.GetPrivateMsgNum());
	}

	void OnDestroy()
	{
	}

	//更新数量
	void RefreshUI(int priMsgNum)
	{
		gameObject.SetActive(false);
	}
}
