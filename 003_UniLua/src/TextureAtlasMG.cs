using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Finds sprites by name in the named atlas. Each sprite is kept as a texture of its own under the
/// atlas path (the sheet name unless a path is given), and looked up once.
/// </summary>
public class TextureAtlasMG : Singleton<TextureAtlasMG>
{
    private Dictionary<string, Dictionary<string, TexTexture>> m_Sheets = new Dictionary<string, Dictionary<string, TexTexture>>();

    public TexTexture getTextureByName(string name, string spriteSheet, string spriteSheetPath = null)
    {
        if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(spriteSheet))
        {
            DebugEx.Error("TextureAtlasMG: no sprite " + name + " in atlas " + spriteSheet);
            return null;
        }
        Dictionary<string, TexTexture> sheet;
        if (!m_Sheets.TryGetValue(spriteSheet, out sheet))
        {
            sheet = new Dictionary<string, TexTexture>();
            m_Sheets.Add(spriteSheet, sheet);
        }
        TexTexture tex;
        if (!sheet.TryGetValue(name, out tex))
        {
            string path = (string.IsNullOrEmpty(spriteSheetPath) ? spriteSheet : spriteSheetPath) + "/" + name;
            tex = new TexTexture(Resources.Load(path, typeof(Texture)) as Texture, new Rect(0f, 0f, 1f, 1f));
            sheet.Add(name, tex);
        }
        return tex;
    }

    /// <summary>
    /// The names of the atlas' sprites looked up so far.
    /// </summary>
    public string[] getAllSpriteNames(string spriteSheet)
    {
        Dictionary<string, TexTexture> sheet;
        if (!m_Sheets.TryGetValue(spriteSheet, out sheet))
        {
            return new string[0];
        }
        return new List<string>(sheet.Keys).ToArray();
    }
}
