/// <summary>
/// One message of the chat record; ChannelType is a TalkLocalType value.
/// </summary>
public class ChatMsgItem
{
    public int ChannelType;
    // The sender.
    public int RoleUID;
    public string RoleName;
    public int RoleLevel;
    public int RoleVipLevel;
    public int RoleHeadIconID;
    // The sender's guild and post in it; GuildIdx 0 when in none.
    public int GuildIdx;
    public string GuildName;
    public int GuildPost;
    // The addressee of a private message, 0 for none.
    public int TargetuID;
    public string TargetName;
    public string MsgCotent;
    // Server time (Unix seconds) it was sent.
    public int SendTime;
}
