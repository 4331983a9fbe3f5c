// 提示信息: the message boxes' texts, by their id (the Localization key the alert shows).
public class MessageDataBase
{
    public enum MessageID
    {
        Guild_Search_No_Guild = 210100150,
        Guild_Team_Full = 210100151,
        Guild_Has_Join_Failed = 210100152,
    }
}
