/// <summary>
/// The message boxes' texts, by their id (the Localization key the alert shows).
/// </summary>
public class MessageDataBase
{
    public enum MessageID
    {
        Search_Friend_Fail = 210000060,
        Search_Yet_No_Data = 210000061,
        Get_Friend_Energy_Gift_Fail1 = 210000062,
        Praise_Friend_Fail1 = 210000063,
        Praise_Friend_Fail2 = 210000064,
        Guild_Search_No_Guild = 210100150,
        Guild_Team_Full = 210100151,
        Guild_Has_Join_Failed = 210100152,
    }
}
