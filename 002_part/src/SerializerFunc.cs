using System;
using System.IO;
using System.Reflection;

namespace ProtoBuf
{
    /// <summary>
    /// Encodes and decodes messages. A type whose Write (or Read) stands in the precompiled
    /// SerializeInterface goes through it; any other type goes through protobuf-net's runtime
    /// model built from the contract attributes. Both give the same bytes.
    /// </summary>
    public static class SerializerFunc
    {
        private static readonly SerializeInterface m_Model = new SerializeInterface();

        public static void Serialize<T>(ref byte[] data, T msg)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                if (Precompiled<T>.Write)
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
                if (Precompiled<T>.Read)
                {
                    return (T)m_Model.Deserialize(stream, null, typeof(T));
                }
                return Serializer.Deserialize<T>(stream);
            }
        }

        // Whether SerializeInterface holds a Write / Read for T, looked up once per type.
        private static class Precompiled<T>
        {
            public static readonly bool Write = Has("Write", typeof(ProtoWriter));
            public static readonly bool Read = Has("Read", typeof(ProtoReader));

            private static bool Has(string name, Type io)
            {
                return typeof(SerializeInterface).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static,
                    null, new Type[] { typeof(T), io }, null) != null;
            }
        }
    }
}
