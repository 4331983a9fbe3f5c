using UnityEngine;

/// <summary>
/// An item's icon and count in a reward slot.
/// </summary>
public class itemLogic : MonoBehaviour
{
    public UITexture ItemIcon;
    public UILabel ItemNum;

    public void setIconState(ItemConfig config, int num)
    {
        TexTexture texTexture = Singleton<TextureAtlasMG>.Ins.getTextureByName(config.IconName, config.IconAtlas);
        if (texTexture != null)
        {
            texTexture.setUITexture(ItemIcon);
        }
        ItemNum.text = num.ToString();
    }
}
