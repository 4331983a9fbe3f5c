// Stand-in for the game server: in process, answers each request with the next reply queued for its protocol.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Text.Json.Serialization;
using ProtoBuf.Meta;

namespace GameServer
{
    /// <summary>
    /// One message for the client: a reply (with the request it answers) or a server push (no request).
    /// </summary>
    public class ServerMsg
    {
        public string Protocol;
        public int Code;
        public byte[] Body;
        public byte[] Request;
    }

    /// <summary>
    /// Protocols are names or numbers as strings: the client's protocol enum is not visible here.
    /// </summary>
    public class Server
    {
        public static readonly Server Ins = new Server();

        private static readonly string[] s_Namespaces = { "Cmd", "ChatProtocol", "ClientProtocol" };
        private static readonly JsonSerializerOptions s_JsonOptions = new JsonSerializerOptions
        {
            PropertyNameCaseInsensitive = true,
            PreferredObjectCreationHandling = JsonObjectCreationHandling.Populate,
        };

        private readonly Dictionary<string, Queue<ServerMsg>> m_Replies = new Dictionary<string, Queue<ServerMsg>>();
        private readonly Queue<ServerMsg> m_Outbox = new Queue<ServerMsg>();
        private readonly object m_Lock = new object();

        /// <summary>
        /// Queues the reply the next request of this protocol gets; an empty type name means no body (null).
        /// </summary>
        public void Queue(string protocol, int code, string typeName, string json)
        {
            ServerMsg msg = new ServerMsg { Protocol = protocol, Code = code, Body = Encode(typeName, json) };
            lock (m_Lock)
            {
                Queue<ServerMsg> queue;
                if (!m_Replies.TryGetValue(protocol, out queue))
                {
                    queue = new Queue<ServerMsg>();
                    m_Replies[protocol] = queue;
                }
                queue.Enqueue(msg);
            }
        }

        public void Queue(int protocol, int code, string typeName, string json)
        {
            Queue(protocol.ToString(), code, typeName, json);
        }

        /// <summary>
        /// Sends a server-initiated message to the client.
        /// </summary>
        public void Push(string protocol, int code, string typeName, string json)
        {
            ServerMsg msg = new ServerMsg { Protocol = protocol, Code = code, Body = Encode(typeName, json) };
            lock (m_Lock)
            {
                m_Outbox.Enqueue(msg);
            }
        }

        /// <summary>
        /// Takes an encoded request; its answer is the next reply queued under the protocol's name or number,
        /// else code 0 and no body.
        /// </summary>
        public void Request(string protocol, int protocolId, byte[] request)
        {
            lock (m_Lock)
            {
                ServerMsg reply = Dequeue(protocol) ?? Dequeue(protocolId.ToString())
                    ?? new ServerMsg { Protocol = protocol, Code = 0 };
                reply.Protocol = protocol;
                reply.Request = request;
                m_Outbox.Enqueue(reply);
            }
        }

        /// <summary>
        /// The next message for the client, or null when there is none.
        /// </summary>
        public ServerMsg Receive()
        {
            lock (m_Lock)
            {
                return m_Outbox.Count > 0 ? m_Outbox.Dequeue() : null;
            }
        }

        /// <summary>
        /// Drops every queued reply and undelivered message.
        /// </summary>
        public void Clear()
        {
            lock (m_Lock)
            {
                m_Replies.Clear();
                m_Outbox.Clear();
            }
        }

        private ServerMsg Dequeue(string key)
        {
            Queue<ServerMsg> queue;
            if (m_Replies.TryGetValue(key, out queue) && queue.Count > 0)
            {
                return queue.Dequeue();
            }
            return null;
        }

        /// <summary>
        /// Turns JSON into the named message type and encodes it with protobuf-net's runtime model.
        /// </summary>
        private static byte[] Encode(string typeName, string json)
        {
            if (string.IsNullOrEmpty(typeName))
            {
                return null;
            }
            Type type = FindType(typeName, s_Namespaces);
            if (type == null)
            {
                throw new ArgumentException("unknown message type " + typeName);
            }
            object message = JsonSerializer.Deserialize(string.IsNullOrEmpty(json) ? "{}" : json, type, s_JsonOptions);
            using (MemoryStream stream = new MemoryStream())
            {
                RuntimeTypeModel.Default.Serialize(stream, message);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Finds a type by full name across the loaded assemblies; a bare name is also tried in the given namespaces.
        /// </summary>
        internal static Type FindType(string typeName, string[] namespaces)
        {
            foreach (System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(typeName);
                for (int i = 0; type == null && typeName.IndexOf('.') < 0 && i < namespaces.Length; i++)
                {
                    type = assembly.GetType(namespaces[i] + "." + typeName);
                }
                if (type != null)
                {
                    return type;
                }
            }
            return null;
        }
    }
}
