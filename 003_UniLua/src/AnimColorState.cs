/// <summary>
/// The shading an animator's model is drawn with.
/// </summary>
public enum AnimColorState
{
    NormalDiffuse
}
