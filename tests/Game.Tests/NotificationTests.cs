/*
 * Tests check NotificationMG's typed listeners and EventMG's posted game events. Listeners match
 * on both event and argument types, removal stops delivery, and a posted event waits for the frame
 * loop unless marked Immediately.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class NotificationTests
{
    [Fact]
    public void TypedArgumentsArriveAndRemovedListenerHearsNothing()
    {
        Singleton<NotificationMG>.Depose();
        NotificationMG mg = Singleton<NotificationMG>.Ins;
        List<string> heard = new List<string>();
        NotificationMG.Callback<int, string> onTwo = (a, b) => heard.Add(a + b);
        NotificationMG.Callback onNone = () => heard.Add("none");
        mg.AddListener(AllEvent.Gold_Update, onNone);
        mg.AddListener<int, string>(AllEvent.Token_Update, onTwo);

        mg.Broadcast(AllEvent.Gold_Update);
        mg.Broadcast<int, string>(AllEvent.Token_Update, 7, "x");
        // Arguments of other types reach no listener.
        mg.Broadcast<int>(AllEvent.Token_Update, 8);
        mg.RemoveListener(AllEvent.Gold_Update, onNone);
        mg.RemoveListener<int, string>(AllEvent.Token_Update, onTwo);
        mg.Broadcast(AllEvent.Gold_Update);
        mg.Broadcast<int, string>(AllEvent.Token_Update, 9, "y");

        // Only the first two broadcasts reached a listener: the int-only broadcast matched no
        // signature and the last two came after removal.
        Assert.Equal(new[] { "none", "7x" }, heard);
    }

    [Fact]
    public void PostedEventWaitsForUpdateUnlessImmediate()
    {
        EngineLoop.Reset();
        Play.NewEvents();
        BaseMonoMG<EventMG>.Ins.Init();
        List<object> heard = new List<object>();
        EventMG.GameEvent.AddFunc(GameEventType.RechargeToken, d => heard.Add(EventData.First(d)));

        // The default post waits for an update, while the immediate one is handled during the
        // call, so 2 is heard before 1.
        EventMG.GameEvent.PostEvent(GameEventType.RechargeToken, 1);
        EventMG.GameEvent.PostEvent(GameEventType.RechargeToken, 2, null, EventHandleType.Immediately);
        Assert.Equal(new object[] { 2 }, heard);
        // Two frames are enough for the deferred post to be handled.
        EngineLoop.Run(2);
        Assert.Equal(new object[] { 2, 1 }, heard);
    }
}
