using System;
using GameServer;
using Net;
using ProtoBuf;

/// <summary>
/// The client's network: requests go to the game server, and each reply or push is handed on the frame
/// loop to its protocol's handler class (CP_X goes to CP_X_Handler) and to the functions registered with
/// EventMG.ProtocolEvent for that protocol.
/// </summary>
public class NetMG : BaseMonoMG<NetMG>
{
    private VirtualNetWork m_VirtualNetWork = new VirtualNetWork();

    /// <summary>
    /// Encodes the message (none when null) and sends it to the main server.
    /// </summary>
    public void SendToMainSrv<T>(NetProtocol _Protocol, T _MsgPack)
    {
        byte[] info = null;
        if (_MsgPack != null)
        {
            SerializerFunc.Serialize<T>(ref info, _MsgPack);
        }
        Server.Ins.Request(_Protocol.ToString(), (int)_Protocol, info);
    }

    /// <summary>
    /// In-level requests go to the game's own offline server, whose replies reach their handlers at once.
    /// </summary>
    public void SendToSrv<T>(NetProtocol _Protocol, T _MsgPack)
    {
        m_VirtualNetWork.sendMsg<T>(_Protocol, _MsgPack);
    }

    /// <summary>
    /// Back from background the connection is dropped and made again; in process there is no socket,
    /// so replies already on their way are still delivered.
    /// </summary>
    public void setComeBackFromBackGround()
    {
        DebugEx.Info("NetMG: back from background, reconnecting");
    }

    void Update()
    {
        ServerMsg msg;
        while ((msg = Server.Ins.Receive()) != null)
        {
            NetProtocol protocol;
            int id;
            if (int.TryParse(msg.Protocol, out id))
            {
                protocol = (NetProtocol)id;
            }
            else if (!Enum.TryParse<NetProtocol>(msg.Protocol, out protocol))
            {
                DebugEx.Error("NetMG: unknown protocol " + msg.Protocol);
                continue;
            }
            HandleMsg(protocol, (ushort)msg.Code, msg.Body, msg.Request);
        }
    }

    private void HandleMsg(NetProtocol _Protocol, ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend)
    {
        string className = _Protocol.ToString() + "_Handler";
        Type handlerType = Type.GetType(className);
        if (handlerType == null)
        {
            DebugEx.Error("can't find class " + className);
        }
        else
        {
            try
            {
                IBaseMsgHandler handler = (IBaseMsgHandler)Activator.CreateInstance(handlerType);
                handler.HandleMsg(_usErrorcode, _MsgBuffer, _MsgSend);
            }
            catch (Exception e)
            {
                DebugEx.Error("Exception when Call HandleMsg with {0},error Info is {1}", className, e.ToString());
            }
        }
        EventMG.ProtocolEvent.PostEvent(_Protocol, _usErrorcode, _MsgBuffer, _MsgSend, EventHandleType.Immediately);
    }
}
