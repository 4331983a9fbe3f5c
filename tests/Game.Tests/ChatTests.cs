using System.Collections.Generic;
using System.Linq;
using ChatProtocol;
using GameServer;
using ProtoBuf;
using UnityEngine;
using Xunit;

public class ChatTests
{
    private const string kChat = "UI Root (2D)/ChatPanelPro(Clone)/";

    // From the start to the chat, opened on the private channel with Bob from his friend item.
    private static void OpenChatWithBob()
    {
        FriendTests.OpenFriends(FriendTests.Friends(null, "Bob"));
        Play.Click(FriendTests.kPanel + "FriendGrid/2002/ChatBtn");
        EngineLoop.Run(2);
    }

    // Types text into the shown input and sends it: the request the chat server got, or null.
    private static ServerMsg Send(string text)
    {
        ChatMsgListLogic list = GameObject.Find(kChat + "ChatLogic").GetComponent<ChatMsgListLogic>();
        (list.MsgInputPrivate.gameObject.activeSelf ? list.MsgInputPrivate : list.MsgInput).text = text;
        Play.Click(kChat + "ChatLogic/MsgSubmitBtn");
        return Server.Ins.Receive();
    }

    private static string Message(int uid, string name, string text, int target)
    {
        return "{\"uid\": " + uid + ", \"rolename\": \"" + name + "\", \"message\": \"" + text + "\", \"level\": 12, \"viplevel\": 4, \"avatar\": 100100001, \"targetuid\": " + target + "}";
    }

    private static string[] Rows()
    {
        return GameObject.Find(kChat + "MsgList").transform.GetComponentsInChildren<ChatInfoItem>().Select(i => i.m_lblName.text + ": " + i.m_lblChatInfo.text).ToArray();
    }

    // A private message typed goes to the chat server; its answer and Bob's reply appear with
    // their senders; Bob's message opens his role info.
    [Fact]
    public void PrivateMessageGoesOutAndRepliesListWithSenders()
    {
        OpenChatWithBob();
        ServerMsg sent = Send("hi Bob");
        ChatToRole_Request request = SerializerFunc.Deserialize<ChatToRole_Request>(sent.Request);
        Assert.Equal("TP_TALK_ROLE", sent.Protocol);
        Assert.Equal(2002, request.uid);
        Assert.Equal("hi Bob", request.message);

        Server.Ins.Push("TP_TALK_ROLE", 0, "ChatToRole_Response", Message(2002, "Bob", "hello Aria", 1001));
        EngineLoop.Run(2);
        Assert.Equal(new[] { "Bob: Chat_Sayhello Aria" }, Rows());

        Play.Click(kChat + "MsgList/ChatInfoItem(Clone)0");
        EngineLoop.Run(1);
        Assert.Equal("Bob", FriendTests.Text("UI Root (2D)/ShowChatRoleInfoPanel(Clone)/m_lblName"));
        Assert.Equal("VIP4", FriendTests.Text("UI Root (2D)/ShowChatRoleInfoPanel(Clone)/m_lblVipLevel"));
    }

    // Bob's role info shows no guild action to a player with no guild; the public tab lists its channel.
    [Fact]
    public void NoGuildHidesGuildActionsAndPublicTabListsItsChannel()
    {
        OpenChatWithBob();
        Server.Ins.Push("TP_TALK_ROLE", 0, "ChatToRole_Response", Message(2002, "Bob", "psst", 1001));
        Server.Ins.Push("TP_TALK_LOCAL", 0, "ChatToLocal_Response", "{\"local\": 1, \"uid\": 2007, \"rolename\": \"Gus\", \"message\": \"hi\"}");
        EngineLoop.Run(2);
        Play.Click(kChat + "MsgList/ChatInfoItem(Clone)0");
        EngineLoop.Run(1);
        Assert.Null(GameObject.Find("UI Root (2D)/ShowChatRoleInfoPanel(Clone)/m_goMemberPromoteBtn"));

        Play.Click(kChat + "ChatLogic/PublicTag");
        Assert.Equal(new[] { "Gus: hi" }, Rows());
    }

    // On the public channel the text goes as a local message; pushes land in their own channel and
    // their senders become contacts; the answer to our send clears the input.
    [Fact]
    public void LocalMessageGoesOutAndPushesLandInTheirChannel()
    {
        OpenChatWithBob();
        GameObject.Find(kChat).GetComponent<ChatPanelProLogic>().SetDefaultTag(TalkLocalType.Talk_Local_Public);
        ServerMsg sent = Send("hello all");
        ChatToLocal_Request request = SerializerFunc.Deserialize<ChatToLocal_Request>(sent.Request);
        Assert.Equal("TP_TALK_LOCAL", sent.Protocol);
        Assert.Equal(1, request.local);
        // The chat server answers the request with the message as delivered.
        Server.Ins.Queue(sent.Protocol, 0, "ChatToLocal_Response", "{\"local\": 1, \"uid\": 1001, \"rolename\": \"Aria\", \"message\": \"hello all\"}");
        Server.Ins.Request(sent.Protocol, 0, sent.Request);
        Server.Ins.Push("TP_TALK_LOCAL", 0, "ChatToLocal_Response", "{\"local\": 3, \"uid\": 2006, \"rolename\": \"Finn\", \"message\": \"world!\"}");
        Server.Ins.Push("TP_TALK_LOCAL", 0, "ChatToLocal_Response", "{\"local\": 1, \"uid\": 2007, \"rolename\": \"Gus\", \"message\": \"hi\"}");
        EngineLoop.Run(2);

        Assert.Equal(new[] { "Aria: hello all", "Gus: hi" }, Rows());
        Assert.Equal("", GameObject.Find(kChat + "ChatLogic/MsgInput").GetComponent<UIInput>().text);
        Assert.Equal("world!", Singleton<GlobalMG>.Ins.m_ChatMsgController.GetMsgRecord(TalkLocalType.Talk_Local_World).Single().MsgCotent);
        Dictionary<int, string> contacts = Singleton<DataCenter>.Ins.m_ChatMsgData.ContactNameDict;
        Assert.Equal(new[] { 2002, 2006, 2007 }, contacts.Keys.OrderBy(k => k));
    }

    // A word of the KeyWord table or nothing at all sends nothing (the word alerts); a long text is
    // cut to 70 characters.
    [Fact]
    public void SendChecksWordsEmptinessAndLength()
    {
        OpenChatWithBob();
        Assert.Null(Send("damn it"));
        Assert.Equal("210100109", FriendTests.Text("UI Root (2D)/MsgPanel(Clone)/Message"));
        Assert.Null(Send(""));
        ServerMsg sent = Send(new string('x', 80));
        Assert.Equal(70, SerializerFunc.Deserialize<ChatToRole_Request>(sent.Request).message.Length);
    }

    // Another's private message is one more unread, our own echo is not, and the private channel
    // shown reads them; a refused send leaves the text typed and logs the code.
    [Fact]
    public void UnreadCountsOthersMessagesAndRefusedSendKeepsText()
    {
        OpenChatWithBob();
        GameObject.Find(kChat).GetComponent<ChatPanelProLogic>().SetDefaultTag(TalkLocalType.Talk_Local_Public);
        IChatMsgController chat = Singleton<GlobalMG>.Ins.m_ChatMsgController;
        Server.Ins.Push("TP_TALK_ROLE", 0, "ChatToRole_Response", Message(2002, "Bob", "one", 1001));
        Server.Ins.Push("TP_TALK_ROLE", 0, "ChatToRole_Response", Message(1001, "Aria", "two", 2002));
        Server.Ins.Push("TP_TALK_ROLE", 0, "ChatToRole_Response", Message(2002, "Bob", "three", 1001));
        EngineLoop.Run(2);
        Assert.Equal(2, chat.GetPrivateMsgNum());
        GameObject.Find(kChat).GetComponent<ChatPanelProLogic>().SetDefaultTag(TalkLocalType.Talk_Local_None, 2002, "Bob");
        Assert.Equal(0, chat.GetPrivateMsgNum());

        List<string> errors = new List<string>();
        System.Action<LogType, string> onLog = (type, text) => errors.Add(text);
        Application.logMessageReceived += onLog;
        Server.Ins.Queue("TP_TALK_ROLE", (int)SrvErrorCode.SEC_ROLE_NOT_FOUND, "", "");
        GameObject.Find(kChat + "ChatLogic/MsgInputPrivate").GetComponent<UIInput>().text = "four";
        Play.Click(kChat + "ChatLogic/MsgSubmitBtn");
        EngineLoop.Run(2);
        Application.logMessageReceived -= onLog;
        Assert.Contains("TP_TALK_ROLE_Handler: 1", errors);
        Assert.Equal("four", GameObject.Find(kChat + "ChatLogic/MsgInputPrivate").GetComponent<UIInput>().text);
    }
}
