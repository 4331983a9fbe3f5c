/// <summary>
/// Track shapes 0 to 5, with None as the zero default.
/// </summary>
public enum ETrackType
{
    None,
    Line,
    Curve,
    Circle,
    Column,
    ThreeLeaf
}
