using System.Collections.Generic;

/// <summary>
/// The servers of one page (20 a page).
/// </summary>
public class SrvUiUtems
{
    public List<SrvUiItem> SrvUiUtemList = new List<SrvUiItem>();
}
