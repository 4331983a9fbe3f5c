using System.Collections.Generic;

// 服务器列表页: the servers of one page (20 a page).
public class SrvUiUtems
{
    public List<SrvUiItem> SrvUiUtemList = new List<SrvUiItem>();
}
