/*
 * Server side of the loopback: recvMsg routes CP_ROLE_SKILL requests to the ChainedVirtualServer
 * singleton and ignores every other protocol, while sendMsg serializes replies back into
 * VirtualNetWork.recvMsg.
 */
using Net;

public class VirtualServer
{
    public static void recvMsg(NetProtocol _Protocol, byte[] _MsgPack)
    {
        switch (_Protocol)
        {
            case NetProtocol.CP_ROLE_SKILL:
                ChainedVirtualServer.Ins.RequestSkill(_MsgPack);
                break;
            case NetProtocol.Level_Request:
                break;
            default:
                break;
        }
    }

    public static void sendMsg<T>(NetProtocol _Protocol, T _MsgPack)
    {
        byte[] info = null;
        ProtoBuf.SerializerFunc.Serialize<T>(ref info, _MsgPack);
        Net.VirtualNetWork.recvMsg(_Protocol, info);
    }
}
