/*
 * Loads a named texture from a sprite sheet onto this object's UITexture, in the editor too. It
 * loads once in Awake, and again whenever UpdateTexture is set.
 */
using UnityEngine;

[ExecuteInEditMode]
public class UITextureSelector : MonoBehaviour {

    public string SpriteSheetPath;  // 可空
    public string StringSpriteSheet;
	public string StringSprite;

    UITexture _CurrentTexture;

    public bool UpdateTexture;

	// Use this for initialization
    public void Awake()
    {
        _UpdateTexture();
    }

    void _UpdateTexture()
    {
        _CurrentTexture = GetComponent<UITexture>();
        TexTexture texture;
        // With no path, the texture is looked up by sprite and sheet name only; if none is found,
        // the UITexture keeps what it had.
        if ( string.IsNullOrEmpty( SpriteSheetPath ) )
        {
            texture = Singleton<TextureAtlasMG>.Ins.getTextureByName(StringSprite, StringSpriteSheet);
        }
        else
        {
            texture = Singleton<TextureAtlasMG>.Ins.getTextureByName(StringSprite, StringSpriteSheet, SpriteSheetPath);
        }
        if (texture != null) {
            texture.setUITexture(_CurrentTexture);
        }
    }

    public void Update()
    {
        // The flag works as a one-shot button: it reloads once and then clears itself.
        if ( UpdateTexture )
        {
            _UpdateTexture();
            UpdateTexture = false;
        }
    }
}
