// 聊天数据: DataCenter creates it at initialize.
public class ChatMsgData
{
    public void initialize()
    {
    }
}
