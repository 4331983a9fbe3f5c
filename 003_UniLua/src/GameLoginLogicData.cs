/*
 * Splits the server list into pages of 20 for the server-select view. The first feed builds the
 * pages from srvList; later feeds, while AllSrvUiUtems is non-empty, rewrite the existing items in
 * place, and Initialize clears the pages so the next feed rebuilds them.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameLoginLogicData
{
    public string isAutoLogin = "yes";
    public LoginInfo loginInfo;
    public LogicSrvInfo logicSrvInfo;
    public List<Cmd.Balance_Reponse.Server> srvList = new List<Cmd.Balance_Reponse.Server>();
    public int[] srvTable;
    public List<SrvUiUtems> AllSrvUiUtems = new List<SrvUiUtems>();

    public bool needLoadOnlineReward;
    public bool needLoadActivityData;
    public bool IsFirstCreateHero;

    public void Initialize()
    {
        AllSrvUiUtems.Clear();
        loginInfo = new LoginInfo();
        logicSrvInfo = new LogicSrvInfo();
        srvTable = new int[srvList.Count / 20 + 1];
    }

    /// <summary>
    /// The in-place branch keeps the old page layout, so srvList must still hold at least as many
    /// servers as those pages.
    /// </summary>
    public void feedSrvInformationToViewModel()
    {
        if (AllSrvUiUtems.Count > 0)
        {
            for (int i = 0; i < AllSrvUiUtems.Count; ++i)
            {
                for (int j = 0; j < AllSrvUiUtems[i].SrvUiUtemList.Count; ++j)
                {
                    AllSrvUiUtems[i].SrvUiUtemList[j].position = j;
                    // Item j on page i maps to server i*20+j, e.g. page 1 item 3 is server 23.
                    AllSrvUiUtems[i].SrvUiUtemList[j].sid = srvList[i * 20 + j].sid;
                    AllSrvUiUtems[i].SrvUiUtemList[j].state = srvList[i * 20 + j].state;
                    AllSrvUiUtems[i].SrvUiUtemList[j].Name = srvList[i * 20 + j].name;
                }
            }
        }
        else
        {
            if (srvList.Count > 0)
            {
                // Page count is Count/20+1: 45 servers give [20, 20, 5]; 7 servers give [7]
                // because the full-page branch is skipped; 40 servers give [20, 20, 0], an empty
                // last page.
                srvTable = new int[srvList.Count / 20 + 1];
                for (int i = 0; i < (srvList.Count / 20 + 1); ++i)
                {
                    if ((srvList.Count / 20) > 0)
                    {
                        srvTable[i] = 20;
                    }

                    if (i == (srvList.Count / 20))
                    {
                        srvTable[i] = srvList.Count % 20;
                    }
                    SrvUiUtems srvUiTem = new SrvUiUtems();
                    for (int j = 0; j < srvTable[i]; ++j)
                    {
                        SrvUiItem item = new SrvUiItem();

                        item.position = j;
                        item.sid = srvList[i * 20 + j].sid;
                        item.state = srvList[i * 20 + j].state;
                        item.Name = srvList[i * 20 + j].name;

                        srvUiTem.SrvUiUtemList.Add(item);
                    }

                    AllSrvUiUtems.Add(srvUiTem);
                }
            }
        }
    }
}
