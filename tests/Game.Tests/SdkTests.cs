using System;
using System.Collections.Generic;
using GameServer;
using ProtoBuf;
using UnityEngine;
using Xunit;

public class SdkTests
{
    // The platform's sign-in: a closed dialog is logged as cancelled; a signed-in user's id and token log in to the account server.
    [Fact]
    public void FacebookSignInLogsTheCancelOrLogsInWithTheUserAndToken()
    {
        Play.Boot();
        List<string> logs = new List<string>();
        Action<LogType, string> onLog = (type, text) => logs.Add(text);
        Application.logMessageReceived += onLog;
        LibFacebookIxvitixSDKInterface facebook = new LibFacebookIxvitixSDKInterface();
        facebook.InitializePlatform();

        facebook.LoginToPlatform();
        Assert.Contains("Login cancelled by Player", logs);
        Assert.Null(Server.Ins.Receive());

        FB.SignInNext("fb-42", "token-7");
        facebook.LoginToPlatform();
        Application.logMessageReceived -= onLog;
        ServerMsg sent = Server.Ins.Receive();
        Cmd.LoginPlatform login = SerializerFunc.Deserialize<Cmd.LoginPlatform>(sent.Request);

        Assert.Equal("CP_LOGIN_ACCOUNT", sent.Protocol);
        Assert.Equal(new[] { "fb-42", "token-7", "1" }, new[] { login.fromuid, login.session, login.formid });
        Assert.DoesNotContain(logs, l => l.Contains("token-7"));
    }

    // The server list's arrival reaches the analytics by its event name; a refused list does not.
    [Fact]
    public void ServerListEventReachesTheAnalyticsOnlyWhenTheListCame()
    {
        Play.Boot();
        DCAgent.Told.Clear();
        GameObject.Find(Play.kLogin + "UserName").GetComponent<UIInput>().text = "tester";
        Server.Ins.Queue("CP_LOAD_SERVERLIST", 3, "", "");
        Server.Ins.Queue("CP_LOGIN_ACCOUNT", 0, "LobbyUid_Reponse", "{\"uid\": 1001}");
        Play.Click(Play.kLogin + "LoginBtn");
        EngineLoop.Run(5);
        Assert.Empty(DCAgent.Told);

        Play.Login("{\"sid\": 1}");
        Assert.Equal(new[] { "onEventBeforeLogin(GET_SRVLIST_FINISH, {}, 0)" }, DCAgent.Told);
    }
}
