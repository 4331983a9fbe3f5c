using UnityEngine;

/// <summary>
/// An atlas image standing in the level's scene (a dropped item), size pixels wide and high.
/// </summary>
public class ImageRenderElement : MonoBehaviour
{
    public void CreateFromAtlas(string atlasName, string iconName, Vector3 localPos, int size)
    {
        transform.localPosition = localPos;
        UITexture image = NGUITools.AddWidget<UITexture>(gameObject);
        image.transform.localScale = new Vector3(size, size, 1);
        TexTexture texture = Singleton<TextureAtlasMG>.Ins.getTextureByName(iconName, atlasName);
        if (texture != null)
        {
            texture.setUITexture(image);
        }
    }
}
