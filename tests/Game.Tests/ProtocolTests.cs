/*
 * Tests check SerializerFunc's protobuf encoding against protobuf-net's runtime model: bytes must
 * match exactly, unknown fields must survive a round trip, enum values outside the declared
 * members are refused, and types without precompiled code still round-trip.
 */
using System.IO;
using Cmd;
using ProtoBuf;
using Xunit;

public class ProtocolTests
{
    /// <summary>
    /// The runtime model's bytes for msg, used as the reference encoding.
    /// </summary>
    private static byte[] RuntimeBytes(object msg)
    {
        using (MemoryStream stream = new MemoryStream())
        {
            Serializer.NonGeneric.Serialize(stream, msg);
            return stream.ToArray();
        }
    }

    private static byte[] Encode<T>(T msg)
    {
        // SerializerFunc.Serialize fills the array through ref, so it starts as null.
        byte[] data = null;
        SerializerFunc.Serialize(ref data, msg);
        return data;
    }

    [Fact]
    public void J1_GuildResponseGoesThroughPrecompiledModelAsRuntimeModelWrites()
    {
        Guild_Response guild = new Guild_Response { guildidx = 7, guildname = "Oak", guildlv = 3, total_contribution = 900, boss_info = new GuildBossInfo() };
        byte[] data = Encode(guild);

        // Byte-for-byte equality shows the encoder writes exactly what the runtime model writes.
        Assert.Equal(RuntimeBytes(guild), data);
        Guild_Response back = data.Deserialize<Guild_Response>();
        Assert.Equal("Oak", back.guildname);
        Assert.Equal(900, back.total_contribution);
        Assert.NotNull(back.boss_info);

        Hero_Response hero = new Hero_Response { herotid = 11, herolv = 20, advlv = 2 };
        Assert.Equal(RuntimeBytes(hero), Encode(hero));
        Assert.Equal(20, Encode(hero).Deserialize<Hero_Response>().herolv);
    }

    [Fact]
    public void UnknownFieldsSurviveDecodeAndReencode()
    {
        // guildidx 3, boss_info holding an unknown field 99 = 42, then an unknown field 30 = "x".
        byte[] wire = { 0x08, 0x03, 0x92, 0x01, 0x03, 0x98, 0x06, 0x2A, 0xF2, 0x01, 0x01, 0x78 };

        // Re-encoding the decoded message must give back the same bytes, so unknown fields,
        // including those nested in boss_info, are kept in place.
        Assert.Equal(wire, Encode(SerializerFunc.Deserialize<Guild_Response>(wire)));
    }

    [Fact]
    public void GuildLogTypeOutsideEnumIsRefused()
    {
        Assert.Equal(GuildLog_Response.GUILDLOG_TYPE._GUILDLOG_DONATE4, SerializerFunc.Deserialize<GuildLog_Response>(new byte[] { 0x08, 0x08 }).type);
        // A byte one higher than the accepted value has no enum member, so decoding throws
        // ProtoException instead of storing it.
        Assert.Throws<ProtoException>(() => SerializerFunc.Deserialize<GuildLog_Response>(new byte[] { 0x08, 0x09 }));
    }

    [Fact]
    public void TypeWithoutPrecompiledReadWriteRoundTrips()
    {
        SimpleRole_List roles = new SimpleRole_List();
        roles.list.Add(new SimpleRole { uid = 5, rolename = "Ann" });

        // Decoding what Encode wrote must restore the nested list item's fields.
        SimpleRole_List back = SerializerFunc.Deserialize<SimpleRole_List>(Encode(roles));

        Assert.Equal(5, back.list[0].uid);
        Assert.Equal("Ann", back.list[0].rolename);
    }
}
