// 聊天文字类型: what a piece of chat text is, which picks its colour.
public enum ChatRoomTextType
{
    MyName,
    PrivateMSG,
    OthersName,
    WorldMSG,
    Event,
}
