/// <summary>
/// The margins of the screen (pixels) that the combat keeps its actors out of: the sides, the bottom and
/// the top, where the level's bars are.
/// </summary>
public static class TouchManager
{
    public static float ScreenBoundaryX = 40;
    public static float ScreenBoundaryYDown = 40;
    public static float ScreenBoundaryYUp = 120;
}
