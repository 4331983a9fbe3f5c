/// <summary>
/// What a piece of chat text is, which picks its colour.
/// </summary>
public enum ChatRoomTextType
{
    MyName,
    PrivateMSG,
    OthersName,
    WorldMSG,
    Event,
}
