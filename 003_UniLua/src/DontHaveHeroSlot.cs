/*
 * Shows a shop hero as a shrunken icon with its localized name and a gray shade on top. The data
 * passed to SetHeroItemData is kept so that OnClick can open the panel for the item the hero
 * costs, at the current price.
 */
using UnityEngine;
using Cmd;

public class DontHaveHeroSlot : MonoBehaviour
{
	//CS:SetupPrefab_Start
	public UITexture Texture;
	public UITexture GrayTexture;
	public UISprite HeroQualitySprite;
	public UILabel HeroName;
	//CS:SetupPrefab_End

	ShopHeroData currentData;
	Vector3 baseScale;
	bool baseScaleSet;

	void Start () {
		
	}
	
	public void SetHeroItemData(ShopHeroData data, int iDataIndex)
	{
		if (data == null) 
		{
			return;
		}

		currentData = data;

		// Format "{0:D2}" of 1 gives "01", so the icon name is always ImageIcon followed by 01.
		string suffix = string.Format("{0:D2}", 1);
        ActorCommonConfig acCongfig = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(data.heroShopConfig.ActorHeroID);
        TexTexture texture = Singleton<TextureAtlasMG>.Ins.getTextureByName(acCongfig.ImageIcon + suffix, acCongfig.ImageAtlas);
		
		if (texture != null) 
		{
			texture.setUITexture(Texture);
		}

        // The prefab scale is captured once, so later calls scale from the original size and do
        // not shrink by 0.7 again each time.
        if (!baseScaleSet)
        {
            baseScale = Texture.transform.localScale;
            baseScaleSet = true;
        }
        Vector3 oldScale = baseScale;
        // Scales the icon to 0.7 of its original size.
        Texture.transform.localScale = new Vector3(oldScale.x * .7f, oldScale.y * .7f, 1);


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
		// A Discount of 1 selects DiscountNum as the price, and any other value uses
		// ConsumeItemNum.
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
