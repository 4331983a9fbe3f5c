/*
 * Checks that when the app regains focus, the clock takes the time from a queued server reply and
 * a log line mentions coming back from background.
 */
using System;
using System.Collections.Generic;
using GameServer;
using UnityEngine;
using Xunit;

public class ControllerTests
{
    // Back in focus, the clock takes the server's time and the network is told.
    [Fact]
    public void FocusBackResyncsServerTimeAndTellsTheNetwork()
    {
        EngineLoop.Reset();
        Server.Ins.Clear();
        Play.NewEvents();
        BaseMonoMG<EventMG>.Ins.Init();
        List<string> logs = new List<string>();
        Action<LogType, string> onLog = (type, text) => logs.Add(text);
        Application.logMessageReceived += onLog;
        GlobalMG.Ins.m_TimeMG = TimeMG.Instance();
        EngineLoop.Frame();

        Server.Ins.Queue("CP_SERVER_TIME", 0, "HeartBeat_Response", "{\"time\":1000000}");
        GlobalMG.Ins.OnApplicationFocus(true);
        EngineLoop.Frame();
        // The handler is removed before the asserts so it does not stay on the static log event
        // into later tests, which share one world.
        Application.logMessageReceived -= onLog;

        // The range allows the clock to move on by one second between taking the reply and being
        // read.
        Assert.InRange(GlobalMG.Ins.m_TimeMG.getCurrentTime(), 1000000, 1000001);
        Assert.Contains(logs, l => l.Contains("back from background"));
    }
}
