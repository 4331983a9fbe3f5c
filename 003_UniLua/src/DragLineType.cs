/// <summary>
/// Three drag-line targets with values 0 to 2; TeamMenber is zero and Empty is 2.
/// </summary>
public enum DragLineType
{
    TeamMenber,
    Enemy,
    Empty
}
