/// <summary>
/// Two pop box layouts: Msg_Only_Text is 0 and Msg_Icon_Text is 1.
/// </summary>
public enum MsgPopBoxTypeEnum
{
    Msg_Only_Text,
    Msg_Icon_Text
}
