using System;
using System.IO;
using System.Reflection;

namespace ProtoBuf
{
    /// <summary>
    /// Encodes and decodes messages. A message whose type (its own type when encoding) has a Write
    /// (or Read) in the precompiled SerializeInterface goes through it; any other goes through
    /// protobuf-net's runtime model built from the contract attributes. Both give the same bytes.
    /// </summary>
    public static class SerializerFunc
    {
        private static readonly SerializeInterface m_Model = new SerializeInterface();

        public static void Serialize<T>(ref byte[] data, T msg)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                if (msg != null && Has("Write", msg.GetType(), typeof(ProtoWriter)))
                {
                    m_Model.Serialize(stream, msg);
                }
                else
                {
                    Serializer.Serialize(stream, msg);
                }
                data = stream.ToArray();
            }
        }

        public static T Deserialize<T>(this byte[] data)
        {
            using (MemoryStream stream = new MemoryStream(data))
            {
                if (Has("Read", typeof(T), typeof(ProtoReader)))
                {
                    return (T)m_Model.Deserialize(stream, null, typeof(T));
                }
                return Serializer.Deserialize<T>(stream);
            }
        }

        // Whether SerializeInterface holds a Write / Read for type.
        private static bool Has(string name, Type type, Type io)
        {
            return typeof(SerializeInterface).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static,
                null, new Type[] { type, io }, null) != null;
        }
    }
}
