// Stand-in for NGUI's widgets (UIWidget, UILabel, UISprite, UITexture, UIPanel, UIRoot): they keep their state; nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public Color color = Color.white;
    public int depth;
    public int width = 100;

    public float alpha
    {
        get { return color.a; }
        set { color.a = value; }
    }

    // A redraw request: nothing is drawn.
    public void MarkAsChanged()
    {
    }

    public virtual void MakePixelPerfect()
    {
        transform.localScale = Vector3.one;
    }
}

public class UILabel : UIWidget
{
    [SerializeField]
    private string mText = "";

    // A null text is kept as empty, as NGUI's label does.
    public string text
    {
        get { return mText; }
        set { mText = value ?? ""; }
    }
    // Lets [rrggbb] colour codes in the text be read as colours rather than shown.
    public bool supportEncoding = true;
}

public class UIBasicSprite : UIWidget
{
    public enum Type
    {
        Simple,
        Sliced,
        Tiled,
        Filled,
    }

    public Type type = Type.Simple;
}

public class UISprite : UIBasicSprite
{
    public string spriteName = "";
}

public class UITexture : UIBasicSprite
{
    public Texture mainTexture;
    public Rect uvRect = new Rect(0f, 0f, 1f, 1f);
}

public class UIPanel : MonoBehaviour
{
    // Centre x, y and size x, y of the clipped area.
    public Vector4 clipRange;
}

public class UIRoot : MonoBehaviour
{
    public enum Scaling
    {
        PixelPerfect,
        FixedSize,
        Constrained,
    }

    public Scaling scalingStyle = Scaling.PixelPerfect;

    // As NGUI does each frame: the root's scale makes the screen's height 2 units, so a pixel is one unit below it.
    void Update()
    {
        float size = 2f / Screen.height;
        transform.localScale = new Vector3(size, size, size);
    }
}
