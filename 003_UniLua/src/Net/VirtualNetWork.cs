/*
 * Loopback transport standing in for a network link: sendMsg serializes a message with protobuf
 * and passes the bytes straight to VirtualServer.recvMsg on the same thread, and recvMsg delivers
 * server replies by reflection to a handler named after the protocol. A send returns only after
 * any reply it caused has been handled.
 */
namespace Net
{
    using System;
    using System.Threading;

    public class VirtualNetWork
    {
        private readonly object m_SendLock = new object();
        public void sendMsg<T>(NetProtocol _Protocol, T _MsgPack,bool _bNeedStoreInfo = false)
        {
            // The lock is held for the whole simulated round trip; Monitor is re-entrant for the
            // thread that already holds it.
            Monitor.Enter(m_SendLock);
            try
            {
                byte[] info = null;
                ProtoBuf.SerializerFunc.Serialize<T>(ref info, _MsgPack);
                VirtualServer.recvMsg(_Protocol, info);
            }
            finally
            {
                Monitor.Exit(m_SendLock);
            }
        }

        public static void recvMsg(NetProtocol _Protocol, byte[] _Data)
        {
            // Example: CP_ROLE_SKILL_BC resolves to the type "CP_ROLE_SKILL_BC_Handler", whose
            // public HandleMsg runs on a fresh instance with (0, data, null).
            string className = _Protocol.ToString() + "_Handler";
            try
            {
                Type _Handler = Type.GetType(className);
                if (_Handler == null)
                {
                    DebugEx.Error("can't find class " + className);
                    return;
                }
                object _handlerInstance = Activator.CreateInstance(_Handler);
                object[] param = new object[] { (ushort)0, _Data, null };
                System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public |
                                          System.Reflection.BindingFlags.InvokeMethod;
                _Handler.InvokeMember("HandleMsg", flags, Type.DefaultBinder, _handlerInstance, param);
            }
            catch (Exception e)
            {
                DebugEx.Error("Exception when Call HandleMsg with {0} in Virtual Network,error Info is {1}", className, e.Message);
            }
        }
    }
}
