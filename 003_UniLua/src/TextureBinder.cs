/// <summary>
/// Something that can be shown on a UITexture; the atlas manager's sprites (TexTexture) are ones.
/// </summary>
public abstract class TextureBinder
{
    public abstract void setUITexture(UITexture uiTexture);
}
