/*
 * Tests cover UiFactory's screens: opening a modal builds and caches it and raises a displayed
 * notification, closing raises a destroyed notification, removes it from the cache and destroys it
 * a frame later, and a delayed jump reaches the open screen or logs an error once it has closed.
 * The alert test queues two alerts and shows they are displayed and answered one at a time. Probe
 * is attached to a screen to record the JumpToUI messages and the destruction it receives.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class ScreenTests
{
    /// <summary>
    /// Records each JumpToUI identity it receives and its own destruction, in order.
    /// </summary>
    public class Probe : MonoBehaviour
    {
        public List<object> m_Heard = new List<object>();

        void JumpToUI(object identity)
        {
            m_Heard.Add(identity);
        }

        void OnDestroy()
        {
            m_Heard.Add("destroyed");
        }
    }

    /// <summary>
    /// Resets the frame loop, loads the prefab paths and opens the message board as a modal.
    /// </summary>
    private static GameObject OpenBoard()
    {
        EngineLoop.Reset();
        UiFactory.Ins.InitPrefabPath();
        return UiFactory.Ins.ShowModalUI(UiPrefabName.MsgBoard);
    }

    [Fact]
    public void OpenedScreenIsBuiltFromItsPlaceholderCachedAndBroadcast()
    {
        EngineLoop.Reset();
        UiFactory.Ins.InitPrefabPath();
        GameObject heard = null;
        NotificationMG.Callback<UiPrefabName, GameObject> onShown = (name, go) => heard = go;
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.UiFactory_Displayed_Prefab, onShown);
        // The displayed notification fires during ShowModalUI, since its listener is removed right
        // after.
        GameObject board = UiFactory.Ins.ShowModalUI(UiPrefabName.MsgBoard);
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.UiFactory_Displayed_Prefab, onShown);

        Assert.Same(board, GameObject.Find("UI Root (2D)/MsgPanel(Clone)"));
        Assert.NotNull(board.GetComponent<UIPanel>());
        Assert.NotNull(board.transform.Find("OkButton").GetComponent<UIButton>());
        Assert.Same(board, UiFactory.Ins.cachePrefab[UiPrefabName.MsgBoard]);
        Assert.Same(board, heard);
    }

    [Fact]
    public void UnshowBroadcastsDropsFromCacheAndDestroys()
    {
        GameObject board = OpenBoard();
        Probe probe = board.AddComponent<Probe>();
        List<UiPrefabName> closed = new List<UiPrefabName>();
        NotificationMG.Callback<UiPrefabName> onClosed = closed.Add;
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.UiFactory_Destroyed_Prefab, onClosed);
        UiFactory.Ins.UnshowUI(board);
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.UiFactory_Destroyed_Prefab, onClosed);
        // Destruction completes only on the next frame.
        EngineLoop.Frame();

        Assert.Equal(new[] { UiPrefabName.MsgBoard }, closed);
        Assert.False(UiFactory.Ins.cachePrefab.ContainsKey(UiPrefabName.MsgBoard));
        // board == null is Unity's overloaded check for a destroyed object; Assert.Null would see
        // a live reference.
        Assert.True(board == null);
        Assert.Equal(new object[] { "destroyed" }, probe.m_Heard);
    }

    [Fact]
    public void JumpReachesTheScreenAfterItsWaitOrLogsWhenItClosed()
    {
        GameObject board = OpenBoard();
        Probe probe = board.AddComponent<Probe>();
        // Five frames fall short of the 0.5 wait and twenty pass it, so the identity 7 arrives
        // only after the second Run.
        UiFactory.Ins.JumpToUI(UiPrefabName.MsgBoard, 7, 0.5f);
        EngineLoop.Run(5);
        Assert.Empty(probe.m_Heard);
        EngineLoop.Run(15);
        Assert.Equal(new object[] { 7 }, probe.m_Heard);

        List<string> errors = new List<string>();
        System.Action<LogType, string> onLog = (type, msg) => { if (type == LogType.Error) errors.Add(msg); };
        Application.logMessageReceived += onLog;
        UiFactory.Ins.JumpToUI(UiPrefabName.MsgBoard, 8, 0.5f);
        // The board is closed before the wait ends, so the jump finds no screen and logs an error
        // naming MsgBoard.
        UiFactory.Ins.UnshowUI(board);
        EngineLoop.Run(20);
        Application.logMessageReceived -= onLog;
        Assert.Contains(errors, e => e.Contains("MsgBoard"));
    }

    [Fact]
    public void AlertButtonsRunTheirCallbacksOneAlertAtATime()
    {
        EngineLoop.Reset();
        UiFactory.Ins.InitPrefabPath();
        List<string> ran = new List<string>();
        // Two alerts are queued: the first with OK and cancel callbacks, the second a normal one
        // with only OK.
        BaseMonoMG<AlertMsgData>.Ins.Init();
        BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopWithCombatEventData, MsgAlertType.kMsgSecondAlert,
            new CombatEventData(210000123, "30", false, false), () => ran.Add("ok1"), () => ran.Add("cancel1"));
        BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone,
            new CombatEventData(210000138), () => ran.Add("ok2"));
        EngineLoop.Frame();

        // Only the first alert is on screen after a frame, its message label showing the number it
        // was given.
        Assert.Equal("210000123", GameObject.Find("MsgPanel(Clone)/Message").GetComponent<UILabel>().text);
        GameObject.Find("MsgPanel(Clone)/CancelButton").SendMessage("OnClick");
        EngineLoop.Frame();
        Assert.Equal(new[] { "cancel1" }, ran);
        // Cancelling the first alert brings up the second, which has no cancel button.
        Assert.Null(GameObject.Find("MsgPanel(Clone)/CancelButton"));
        GameObject.Find("MsgPanel(Clone)/OkButton").SendMessage("OnClick");
        EngineLoop.Frame();
        Assert.Equal(new[] { "cancel1", "ok2" }, ran);
        // Answering the last alert leaves no panel open.
        Assert.Null(GameObject.Find("MsgPanel(Clone)"));
    }
}
