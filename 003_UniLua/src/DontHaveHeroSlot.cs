using UnityEngine;
using Cmd;

/// <summary>
/// Shop slot for a hero the player does not have, shown with a gray mask; clicking opens the ways
/// to get the cost item.
/// </summary>
public class DontHaveHeroSlot : MonoBehaviour
{
	//CS:SetupPrefab_Start
	public UITexture Texture;
	public UITexture GrayTexture;
	public UISprite HeroQualitySprite;
	public UILabel HeroName;
	//CS:SetupPrefab_End

	ShopHeroData currentData;

	void Start () {
		
	}
	
	public void SetHeroItemData(ShopHeroData data, int iDataIndex)
	{
		if (data == null) 
		{
			return;
		}

		currentData = data;

		string suffix = string.Format("{0:D2}", 1);
        ActorCommonConfig acCongfig = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(data.heroShopConfig.ActorHeroID);
        TexTexture texture = Singleton<TextureAtlasMG>.Ins.getTextureByName(acCongfig.ImageIcon + suffix, acCongfig.ImageAtlas);
		
		if (texture != null) 
		{
			texture.setUITexture(Texture);
		}

        Vector3 oldScale = Texture.transform.localScale;
        // Each call shrinks the icon by another 0.7, so reusing the slot keeps making it smaller.
        Texture.transform.localScale = new Vector3(oldScale.x * .7f, oldScale.y * .7f, 1);


		// Always uses the cn text, whatever the current language.
		HeroName.text = Singleton<ConfigMG>.Ins.m_LocalicationTable.GetConfigByKey(acCongfig.Name).cn;

		setMask();
	}

	void setMask()
	{
		TexTexture tex = Singleton<TextureAtlasMG>.Ins.getTextureByName(@"shade", "IconAtlas");
		if (tex != null)
		{
			tex.setUITexture(GrayTexture);
		}
		GrayTexture.depth = 7;
	}

	void OnClick()
	{
		int price = 0;
		// A Discount value of exactly 1 selects the discounted price; any other value uses the
		// full item cost.
		if (currentData.heroShopConfig.Discount == 1)
		{
			price = currentData.heroShopConfig.DiscountNum;
		}
		else
		{
			price = currentData.heroShopConfig.ConsumeItemNum;
		}

		GetGoodWayPanelUIScript.Create(currentData.heroShopConfig.ConsumeItemID, price);
	}
	
}
