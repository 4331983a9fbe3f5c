/*
 * Tests run the network manager against a scripted server: replies are queued or pushed on
 * Server.Ins, a request goes out through SendToMainSrv, and nothing is delivered until
 * EngineLoop.Frame advances a frame. Run resets the frame loop, server, notifications and event
 * centers before each body and collects the error logs, so each test can check both the listeners'
 * effects and the errors logged.
 */
using System;
using System.Collections.Generic;
using GameServer;
using Net;
using ProtoBuf;
using UnityEngine;
using Xunit;

public class NetTests
{
    // The errors logged while run runs, from a fresh frame loop, server and events.
    private static List<string> Run(Action run)
    {
        EngineLoop.Reset();
        Server.Ins.Clear();
        Singleton<NotificationMG>.Depose();
        // New event centers must exist before EventMG.Init, which keeps the listeners it finds, so
        // no listener from an earlier test survives.
        Play.NewEvents();
        BaseMonoMG<EventMG>.Ins.Init();
        List<string> errors = new List<string>();
        Action<LogType, string> onLog = (type, text) => { if (type == LogType.Error) errors.Add(text); };
        Application.logMessageReceived += onLog;
        try
        {
            run();
        }
        finally
        {
            // Unhooking in finally keeps this list from gathering later tests' logs even when run
            // throws.
            Application.logMessageReceived -= onLog;
        }
        return errors;
    }

    [Fact]
    public void AddFriendReplyReachesItsHandlerOnTheFrameLoop()
    {
        int added = 0;
        List<string> errors = Run(() =>
        {
            Singleton<NotificationMG>.Ins.AddListener(AllEvent.Friend_Add_Success, () => added++);
            // Two replies are queued, the first named by string and the second by protocol number;
            // each send below takes the next one.
            Server.Ins.Queue("CP_ADD_FRIEND", (int)SrvErrorCode.SEC_OK, "", "");
            Server.Ins.Queue((int)NetProtocol.CP_ADD_FRIEND, (int)SrvErrorCode.SEC_ROLE_NOT_FOUND, "", "");

            BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_ADD_FRIEND, new Cmd.RoleUid_Request { uid = 7 });
            // The reply is not delivered during the send; only the frame below hands it to the
            // handler.
            Assert.Equal(0, added);
            EngineLoop.Frame();
            Assert.Equal(1, added);

            BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_ADD_FRIEND, new Cmd.RoleUid_Request { uid = 8 });
            EngineLoop.Frame();
        });
        // The second reply carries an error, so it is logged rather than raising
        // Friend_Add_Success again.
        Assert.Equal(1, added);
        Assert.Contains("Add friend server return error: 1", errors);
    }

    [Fact]
    public void ProtocolEventGetsCodeAndBodyOfReplyWithNoHandlerClass()
    {
        List<object> heard = new List<object>();
        List<string> errors = Run(() =>
        {
            // Both listeners are on the same protocol: First yields the reply code as a ushort and
            // Second the body bytes, decoded here as WorldBossRole.
            EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_SELF_WORLDBOSS, d => heard.Add(EventData.First(d)));
            EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_SELF_WORLDBOSS,
                d => heard.Add(SerializerFunc.Deserialize<Cmd.WorldBossRole>((byte[])EventData.Second(d))));
            Server.Ins.Queue("CP_SELF_WORLDBOSS", 11092, "WorldBossRole", "{\"count\":3}");

            BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_SELF_WORLDBOSS, null);
            EngineLoop.Frame();
        });

        Assert.Equal((ushort)11092, heard[0]);
        Assert.Equal(3, ((Cmd.WorldBossRole)heard[1]).count);
        // With no handler class the error is logged, yet the protocol event above still fired with
        // code and body.
        Assert.Contains("can't find class CP_SELF_WORLDBOSS_Handler", errors);
    }

    [Fact]
    public void ServerPushReachesItsHandler()
    {
        int lists = 0;
        List<string> errors = Run(() =>
        {
            NetMG net = BaseMonoMG<NetMG>.Ins;
            Singleton<NotificationMG>.Ins.AddListener<Cmd.RoleFriendInfo>(AllEvent.Friend_Recieve_Friend_List, r => lists++);

            // A push arrives with no request sent; even its friend-list-null code raises the
            // friend-list notification once, without errors.
            Server.Ins.Push("CP_LOAD_FRIEND", (int)SrvErrorCode.SEC_FRIENDLIST_NULL, "", "");
            EngineLoop.Frame();
        });
        Assert.Equal(1, lists);
        Assert.Empty(errors);
    }

    [Fact]
    public void RequestBytesReachTheHandlerAsItsThirdArgument()
    {
        List<string> errors = Run(() =>
        {
            // The data center is rebuilt after the database is initialized, so the guild data
            // starts empty.
            Singleton<DataBaseMG>.Ins.initialize();
            Singleton<DataCenter>.Depose();
            Singleton<DataCenter>.Ins.initialize();
            Server.Ins.Queue("CP_GUILD_APPLY", (int)SrvErrorCode.SEC_OK, "", "");

            BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_GUILD_APPLY, new Cmd.GuildApply_Request { guildidx = 42 });
            EngineLoop.Frame();
        });

        // The 42 can only come from the request body, which shows the handler received the request
        // bytes.
        Assert.Equal(42, Singleton<DataCenter>.Ins.m_GuildData.myGuildInfo.apply_list[0].guildidx);
        Assert.Empty(errors);
    }
}
