using UnityEngine;

/// <summary>
/// One sprite of a texture atlas: the texture it lies on and its uv rect there.
/// </summary>
public class TexTexture : TextureBinder
{
    public Texture attachedTexture;
    private Rect m_Uv;

    public TexTexture(Texture texture, Rect uv)
    {
        attachedTexture = texture;
        m_Uv = uv;
    }

    /// <summary>
    /// Shows the sprite on the widget.
    /// </summary>
    public override void setUITexture(UITexture uiTexture)
    {
        uiTexture.mainTexture = attachedTexture;
        uiTexture.uvRect = m_Uv;
    }

    /// <summary>
    /// The corners of a quad of the sprite's size, centred on the origin, clockwise from the bottom
    /// left.
    /// </summary>
    public Vector3[] getMeshVertices()
    {
        float w = attachedTexture.width * m_Uv.width / 2f;
        float h = attachedTexture.height * m_Uv.height / 2f;
        return new Vector3[] { new Vector3(-w, -h, 0f), new Vector3(-w, h, 0f), new Vector3(w, h, 0f), new Vector3(w, -h, 0f) };
    }

    /// <summary>
    /// The uv of the quad's corners, in getMeshVertices' order.
    /// </summary>
    public Vector2[] getUv()
    {
        return new Vector2[]
        {
            new Vector2(m_Uv.x, m_Uv.y),
            new Vector2(m_Uv.x, m_Uv.y + m_Uv.height),
            new Vector2(m_Uv.x + m_Uv.width, m_Uv.y + m_Uv.height),
            new Vector2(m_Uv.x + m_Uv.width, m_Uv.y)
        };
    }
}
