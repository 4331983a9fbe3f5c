// 服务器列表项: one server of a page in the server list.
public class SrvUiItem
{
    public int position;
    public int sid;
    public int state;
    public string Name;
}
