using System.Linq;
using Xunit;

public class DataCenterTests
{
    // J6: the server list is shown in pages of 20; 45 servers give 20, 20 and 5 in list order.
    [Fact]
    public void ServerListPagesByTwenty()
    {
        GameLoginLogicData data = new GameLoginLogicData();
        for (int i = 0; i < 45; ++i)
        {
            Cmd.Balance_Reponse.Server srv = new Cmd.Balance_Reponse.Server();
            srv.sid = 100 + i;
            data.srvList.Add(srv);
        }
        data.Initialize();
        data.feedSrvInformationToViewModel();

        Assert.Equal(new[] { 20, 20, 5 }, data.AllSrvUiUtems.Select(p => p.SrvUiUtemList.Count));
        Assert.Equal(140, data.AllSrvUiUtems[2].SrvUiUtemList[0].sid);
    }
}
