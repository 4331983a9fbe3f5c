// 聊天消息: one message of the chat record; ChannelType is a TalkLocalType value.
public class ChatMsgItem
{
    public int ChannelType;
}
