/*
 * Defines the protobuf-net message contracts for guild data. Requests name a guild, member, boss,
 * reward or page of results. Responses return guild details, member and applicant lists, logs,
 * shop stock and per-player guild state. None of the types hold logic: protobuf-net reads the
 * ProtoContract and ProtoMember attributes and maps each property to a numbered field, so the tag
 * numbers, not property order or names, fix the wire format. Larger messages nest smaller ones:
 * GuildList holds Guild_Response items, Guild_Response holds a GuildBossInfo, and
 * RoleGuild_Response holds GuildApplyData, DonateCounter and ContributionLimit. Each type keeps an
 * extension object so that fields it does not declare are carried along.
 */
namespace Cmd {
/// <summary>
/// Tags run from 1 to 20 even though the source lists 18, 19 and 20 first. protobuf-net writes
/// fields in tag order, so moving a property in the source changes no bytes. Tags from 16 upward
/// need a two-byte field key. For example, tag 18 as a length-delimited field has key (18 &lt;&lt;
/// 3) | 2 = 146, written as 0x92 0x01, while tag 1 as a varint fits in the single byte 0x08.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Guild_Response")]
  public class Guild_Response : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Starts null, and DefaultValue(null) keeps the field out of the output while it stays null. A
    /// reader that receives no field 18 also leaves it null, so code that reads boss_info must
    /// check for null before it touches total_damage or fighting_list.
    /// </summary>
    private Cmd.GuildBossInfo _boss_info = null;
    /// <summary>
    /// DataFormat.Default on a message-typed member makes a length-delimited nested message. If the
    /// tag moves from 18, bytes already produced would land on another field or be held as unknown
    /// extension data.
    /// </summary>
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"boss_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Cmd.GuildBossInfo boss_info
    {
      get { return _boss_info; }
      // Assigning replaces the whole nested object instead of merging into it. Setting it back to
      // null drops field 18 from the next serialization.
      set { _boss_info = value; }
    }

    /// <summary>
    /// TwosComplement writes the int as a plain varint. A value of 0 matches the DefaultValue and
    /// is skipped, small positive values take one or two bytes, and a negative value is
    /// sign-extended and takes ten bytes.
    /// </summary>
    private int _total_contribution = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(19, IsRequired = false, Name=@"total_contribution", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int total_contribution
    {
      get { return _total_contribution; }
      set { _total_contribution = value; }
    }
    /// <summary>
    /// total_contribution (tag 19) and daily_contribution (tag 20) are separate fields. Nothing in
    /// this class keeps one consistent with the other, so whoever fills the message must set both.
    /// </summary>
    private int _daily_contribution = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(20, IsRequired = false, Name=@"daily_contribution", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int daily_contribution
    {
      get { return _daily_contribution; }
      set { _daily_contribution = value; }
    }
    /// <summary>
    /// Tag 1 as a varint. With the value 300 the field is written as key 0x08 followed by 0xAC
    /// 0x02. With 0 nothing is written at all, so a reader cannot tell an explicit 0 from a missing
    /// field. The same holds for every int field in this file that carries
    /// DefaultValue(default(int)).
    /// </summary>
    private int _guildidx = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"guildidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int guildidx
    {
      get { return _guildidx; }
      set { _guildidx = value; }
    }
    /// <summary>
    /// String fields start as "" and are omitted while they equal that default, so an empty name
    /// and an absent one decode the same way. Text travels as UTF-8 behind a varint length prefix.
    /// </summary>
    private string _guildname = "";
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"guildname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string guildname
    {
      get { return _guildname; }
      set { _guildname = value; }
    }
    /// <summary>
    /// chairmanuid and chairmanname are set independently. This class does not check that they
    /// describe the same member.
    /// </summary>
    private int _chairmanuid = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"chairmanuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int chairmanuid
    {
      get { return _chairmanuid; }
      set { _chairmanuid = value; }
    }
    private string _chairmanname = "";
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"chairmanname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string chairmanname
    {
      get { return _chairmanname; }
      set { _chairmanname = value; }
    }
    /// <summary>
    /// memnum is sent as its own count. It is not derived from any list in this class; the member
    /// records themselves travel in GuildMemberList.
    /// </summary>
    private int _memnum = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"memnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int memnum
    {
      get { return _memnum; }
      set { _memnum = value; }
    }
    /// <summary>
    /// Like the other level fields, guildlv is a bare int with no range enforced here, so any value
    /// from int.MinValue to int.MaxValue round-trips unchanged.
    /// </summary>
    private int _guildlv = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"guildlv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int guildlv
    {
      get { return _guildlv; }
      set { _guildlv = value; }
    }
    private string _notice = "";
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"notice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string notice
    {
      get { return _notice; }
      set { _notice = value; }
    }
    private int _guildrank = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"guildrank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int guildrank
    {
      get { return _guildrank; }
      set { _guildrank = value; }
    }
    /// <summary>
    /// The pairs guildlv/guildexp, bosslv/bossexp and shoplv/shopexp are independent ints. Any rule
    /// that ties a level to its experience value lives outside these classes.
    /// </summary>
    private int _guildexp = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"guildexp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int guildexp
    {
      get { return _guildexp; }
      set { _guildexp = value; }
    }
    /// <summary>
    /// vicechairmannum and elitistnum are counts with no upper bound checked here. Both are omitted
    /// from the output when they are 0.
    /// </summary>
    private int _vicechairmannum = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"vicechairmannum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int vicechairmannum
    {
      get { return _vicechairmannum; }
      set { _vicechairmannum = value; }
    }
    private int _elitistnum = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"elitistnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int elitistnum
    {
      get { return _elitistnum; }
      set { _elitistnum = value; }
    }
    /// <summary>
    /// A peer matches this field by tag 12, not by the property name or the Name string. Renaming
    /// the property keeps the wire format compatible; renumbering the tag breaks it.
    /// </summary>
    private int _convfblv = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name=@"convfblv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int convfblv
    {
      get { return _convfblv; }
      set { _convfblv = value; }
    }
    /// <summary>
    /// bosslv and bossexp are separate from the nested boss_info at tag 18. Setting one does not
    /// update the other.
    /// </summary>
    private int _bosslv = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name=@"bosslv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int bosslv
    {
      get { return _bosslv; }
      set { _bosslv = value; }
    }
    private int _bossexp = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(14, IsRequired = false, Name=@"bossexp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int bossexp
    {
      get { return _bossexp; }
      set { _bossexp = value; }
    }
    /// <summary>
    /// shoplv here is a separate field from GuildShop_Response.guildshoplv. The two messages carry
    /// the value independently, and nothing here keeps them in step.
    /// </summary>
    private int _shoplv = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(15, IsRequired = false, Name=@"shoplv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int shoplv
    {
      get { return _shoplv; }
      set { _shoplv = value; }
    }
    private int _shopexp = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(16, IsRequired = false, Name=@"shopexp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int shopexp
    {
      get { return _shopexp; }
      set { _shopexp = value; }
    }
    /// <summary>
    /// The same text can be sent with EditGuildDesc_Request, where it uses tag 1 instead of 17, so
    /// the bytes of the two fields differ even when the text is the same.
    /// </summary>
    private string _guild_desc = "";
    [global::ProtoBuf.ProtoMemberAttribute(17, IsRequired = false, Name=@"guild_desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string guild_desc
    {
      get { return _guild_desc; }
      set { _guild_desc = value; }
    }
    /// <summary>
    /// Holds fields from the wire whose tags this class does not declare. It stays null until
    /// something asks for it with createIfMissing set to true, so a message with no unknown data
    /// never allocates one.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Implemented explicitly, so it can only be reached through an IExtensible reference.
    /// protobuf-net goes through it to store unknown fields while reading and to emit them again
    /// while writing, which lets a message from a peer with more fields pass through with those
    /// fields intact.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

 /// <summary>
 /// Carries a single string at tag 1. A request whose description is "" serializes to zero bytes
 /// and decodes back to "", so clearing the description sends an empty body.
 /// </summary>
 [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EditGuildDesc_Request")]
  public class EditGuildDesc_Request : global::ProtoBuf.IExtensible
  {
    private string _guild_desc = "";
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"guild_desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string guild_desc
    {
      get { return _guild_desc; }
      set { _guild_desc = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// idx and num are varints at tags 1 and 2. With idx = 0 and num = 20 the body is just 0x10 0x14,
  /// because the zero idx is dropped; with both at 0 the body is empty.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildList_Request")]
  public class GuildList_Request : global::ProtoBuf.IExtensible
  {
    private int _idx = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int idx
    {
      get { return _idx; }
      set { _idx = value; }
    }
    private int _num = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// list is a repeated field of Guild_Response. Each item is written as its own length-delimited
  /// record under tag 1, in list order, with duplicates kept. An empty list writes nothing.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildList")]
  public class GuildList : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The list is readonly and has no setter, so protobuf-net fills this same instance while
    /// reading. Callers add or clear items instead of assigning a new list. Deserializing into an
    /// object that already holds items appends to them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Cmd.Guild_Response> _list = new global::System.Collections.Generic.List<Cmd.Guild_Response>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Cmd.Guild_Response> list
    {
      get { return _list; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Eight independent int fields, tags 1 to 8, one per property. The class does not sum them or
  /// compare them with any contribution total, and each is omitted when 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ContributionLimit")]
  public class ContributionLimit : global::ProtoBuf.IExtensible
  {
    private int _energy = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"energy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int energy
    {
      get { return _energy; }
      set { _energy = value; }
    }
    private int _daily_task = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"daily_task", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int daily_task
    {
      get { return _daily_task; }
      set { _daily_task = value; }
    }
    /// <summary>
    /// arena, colosseum, monastery, expedition and crusade are plain varint fields with the same
    /// rules as energy: 0 is not written, and negative values take ten bytes.
    /// </summary>
    private int _arena = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"arena", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int arena
    {
      get { return _arena; }
      set { _arena = value; }
    }
    private int _colosseum = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"colosseum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int colosseum
    {
      get { return _colosseum; }
      set { _colosseum = value; }
    }
    private int _monastery = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"monastery", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int monastery
    {
      get { return _monastery; }
      set { _monastery = value; }
    }
    private int _expedition = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"expedition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int expedition
    {
      get { return _expedition; }
      set { _expedition = value; }
    }
    private int _crusade = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"crusade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int crusade
    {
      get { return _crusade; }
      set { _crusade = value; }
    }
    /// <summary>
    /// donate sits next to the donation messages DonateCounter and GuildDonate_Request, but no code
    /// here links this number to them.
    /// </summary>
    private int _donate = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"donate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int donate
    {
      get { return _donate; }
      set { _donate = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Pairs a tid with a count. RoleGuild_Response.donated_list holds these, and nothing here stops
  /// two entries from sharing a tid; such entries arrive as separate items in the order they were
  /// written.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DonateCounter")]
  public class DonateCounter : global::ProtoBuf.IExtensible
  {
    private int _tid = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"tid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int tid
    {
      get { return _tid; }
      set { _tid = value; }
    }
    private int _count = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int count
    {
      get { return _count; }
      set { _count = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Combines scalar fields, four repeated fields and one nested message. Tags run from 1 to 16
  /// without gaps. Tag 16 is the only one that needs a two-byte key, 0x80 0x01 for a varint.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoleGuild_Response")]
  public class RoleGuild_Response : global::ProtoBuf.IExtensible
  {
    private int _guildidx = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"guildidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int guildidx
    {
      get { return _guildidx; }
      set { _guildidx = value; }
    }
    /// <summary>
    /// guildpost is an int, like GuildMemberData.guildpost and GuildMemberChange_Request.post. No
    /// enum limits its values, so any int round-trips.
    /// </summary>
    private int _guildpost = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"guildpost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int guildpost
    {
      get { return _guildpost; }
      set { _guildpost = value; }
    }
    /// <summary>
    /// energytime and convfbtime are plain ints. This class attaches no unit or epoch to them, and
    /// a value of 0 is not written.
    /// </summary>
    private int _energytime = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"energytime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int energytime
    {
      get { return _energytime; }
      set { _energytime = value; }
    }
    private int _contribution = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"contribution", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int contribution
    {
      get { return _contribution; }
      set { _contribution = value; }
    }
    private int _convfbcount = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"convfbcount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int convfbcount
    {
      get { return _convfbcount; }
      set { _convfbcount = value; }
    }
    private int _convfbtime = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"convfbtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int convfbtime
    {
      get { return _convfbtime; }
      set { _convfbtime = value; }
    }
    private int _consumecb = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"consumecb", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int consumecb
    {
      get { return _consumecb; }
      set { _consumecb = value; }
    }
    /// <summary>
    /// Uses GuildApplyData, the same item type GuildApplyList carries, so an applicant record has
    /// one shape in both messages. Because the list is readonly, callers fill it in place.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Cmd.GuildApplyData> _apply_list = new global::System.Collections.Generic.List<Cmd.GuildApplyData>();
    [global::ProtoBuf.ProtoMemberAttribute(8, Name=@"apply_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Cmd.GuildApplyData> apply_list
    {
      get { return _apply_list; }
    }

    /// <summary>
    /// Each DonateCounter is written as its own length-delimited record under tag 9. An empty list
    /// writes nothing, so "no donations" and "field absent" decode the same way.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Cmd.DonateCounter> _donated_list = new global::System.Collections.Generic.List<Cmd.DonateCounter>();
    [global::ProtoBuf.ProtoMemberAttribute(9, Name=@"donated_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Cmd.DonateCounter> donated_list
    {
      get { return _donated_list; }
    }
  
    private int _total_contribution = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"total_contribution", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int total_contribution
    {
      get { return _total_contribution; }
      set { _total_contribution = value; }
    }
    /// <summary>
    /// A long, while the int fields around it are not. As a varint its size grows with the value,
    /// up to ten bytes, so small totals stay short on the wire.
    /// </summary>
    private long _boss_damage = default(long);
    [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"boss_damage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long boss_damage
    {
      get { return _boss_damage; }
      set { _boss_damage = value; }
    }
    /// <summary>
    /// Repeated ints at tag 12 are not marked packed, so each element gets its own key: the list
    /// [3, 5] is written as 0x60 0x03 0x60 0x05. Order and duplicates are kept.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _recv_boss_reward_list = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMemberAttribute(12, Name=@"recv_boss_reward_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> recv_boss_reward_list
    {
      get { return _recv_boss_reward_list; }
    }

    /// <summary>
    /// Starts null and stays out of the output while null. Readers must check for null before
    /// reading any of the eight limits, because a message without field 13 leaves it null.
    /// </summary>
    private Cmd.ContributionLimit _contribution_limit = null;
    [global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name=@"contribution_limit", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Cmd.ContributionLimit contribution_limit
    {
      get { return _contribution_limit; }
      set { _contribution_limit = value; }
    }

    /// <summary>
    /// Uses the same unpacked encoding as recv_boss_reward_list, with key 0x70 for each element at
    /// tag 14. The element type matches GuildContributionReward_Request.rewardidx.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _recv_contribution_reward_list = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMemberAttribute(14, Name = "recv_contribution_reward_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> recv_contribution_reward_list
    {
      get { return _recv_contribution_reward_list; }
    }

    /// <summary>
    /// challenge_boss_count and daily_donate_count are counters with no bound checked here. Both
    /// are omitted when 0.
    /// </summary>
    private int _challenge_boss_count = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(15, IsRequired = false, Name = "challenge_boss_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int challenge_boss_count
    {
      get { return _challenge_boss_count; }
      set { _challenge_boss_count = value; }
    }
    private int _daily_donate_count = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(16, IsRequired = false, Name = "daily_donate_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int daily_donate_count
    {
      get { return _daily_donate_count; }
      set { _daily_donate_count = value; }
    }
    /// <summary>
    /// As in every class in this file, unknown fields read from the wire are kept here and written
    /// back out.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has the same shape as EditGuildDesc_Request: one string at tag 1. Equal text therefore yields
  /// identical bytes, and only the surrounding protocol tells the two requests apart.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildNotice_Request")]
  public class GuildNotice_Request : global::ProtoBuf.IExtensible
  {
    private string _notice = "";
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"notice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string notice
    {
      get { return _notice; }
      set { _notice = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  /// <summary>
  /// type is a bare int, not an enum, so any value is accepted by serialization. With type = 0 the
  /// request body is empty.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildApplyList_Request")]
  public class GuildApplyList_Request : global::ProtoBuf.IExtensible
  {
    private int _type = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Carries only guildidx. Sending guildidx 0 produces an empty body, which a reader cannot tell
  /// apart from a request that never set the field.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CancelGuildApply_Request")]
  public class CancelGuildApply_Request : global::ProtoBuf.IExtensible
  {
    private int _guildidx = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"guildidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int guildidx
    {
      get { return _guildidx; }
      set { _guildidx = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Seven independent fields: ints at tags 1 and 3 to 7, and the username string at tag 2. Each
  /// one is omitted when it holds its default, so a freshly built instance serializes to zero
  /// bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildApplyData")]
  public class GuildApplyData : global::ProtoBuf.IExtensible
  {
    private int _uid = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private string _username = "";
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string username
    {
      get { return _username; }
      set { _username = value; }
    }
    private int _guildidx = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"guildidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int guildidx
    {
      get { return _guildidx; }
      set { _guildidx = value; }
    }
    /// <summary>
    /// applytime is a plain int with no unit attached by this class.
    /// </summary>
    private int _applytime = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"applytime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int applytime
    {
      get { return _applytime; }
      set { _applytime = value; }
    }
    private int _avatar = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"avatar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int avatar
    {
      get { return _avatar; }
      set { _avatar = value; }
    }
    private int _mclv = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"mclv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int mclv
    {
      get { return _mclv; }
      set { _mclv = value; }
    }
    /// <summary>
    /// ftcapacity and mclv are plain ints. This class applies no range to them.
    /// </summary>
    private int _ftcapacity = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"ftcapacity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ftcapacity
    {
      get { return _ftcapacity; }
      set { _ftcapacity = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Wraps a list of GuildApplyData under tag 1. Item order on the wire follows list order, and an
  /// empty list produces an empty body.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildApplyList")]
  public class GuildApplyList : global::ProtoBuf.IExtensible
  {
    private readonly global::System.Collections.Generic.List<Cmd.GuildApplyData> _list = new global::System.Collections.Generic.List<Cmd.GuildApplyData>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Cmd.GuildApplyData> list
    {
      get { return _list; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// guildidx at tag 1 and username at tag 2. With guildidx 5 and an empty username the body is
  /// 0x08 0x05, because the empty string is skipped.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildApply_Request")]
  public class GuildApply_Request : global::ProtoBuf.IExtensible
  {
    private int _guildidx = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"guildidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int guildidx
    {
      get { return _guildidx; }
      set { _guildidx = value; }
    }
    private string _username = "";
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string username
    {
      get { return _username; }
      set { _username = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// deal is an int rather than an enum, so any value passes through serialization. With uid 0 and
  /// deal 0 the body is empty.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildReview_Request")]
  public class GuildReview_Request : global::ProtoBuf.IExtensible
  {
    private int _uid = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private int _deal = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"deal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int deal
    {
      get { return _deal; }
      set { _deal = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

namespace Cmd
{
  /// <summary>
  /// ProtoMember here is the same attribute as ProtoMemberAttribute in the classes above; only the
  /// spelling differs. The single string at tag 1 gives this request the same encoding as
  /// FindGuild_Request.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CreateGuild_Request")]
  public class CreateGuild_Request : global::ProtoBuf.IExtensible
  {
    private string _guildname = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guildname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string guildname
    {
      get { return _guildname; }
      set { _guildname = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Same shape as CreateGuild_Request, so the two requests produce identical bytes for the same
  /// guild name.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FindGuild_Request")]
  public class FindGuild_Request : global::ProtoBuf.IExtensible
  {
    private string _guildname = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guildname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string guildname
    {
      get { return _guildname; }
      set { _guildname = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// bossidx is a varint at tag 1. A value of 0 is not written, so the request body is empty in
  /// that case.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildBossEnter_Request")]
  public class GuildBossEnter_Request : global::ProtoBuf.IExtensible
  {
    private int _bossidx = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bossidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int bossidx
    {
      get { return _bossidx; }
      set { _bossidx = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A one-field message. Because fighting_list holds these rather than raw ints, each entry is its
  /// own length-delimited record: uid 7 inside GuildBossInfo is written as 0x12 0x02 0x08 0x07.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildBossFightingPlayerInfo")]
  public class GuildBossFightingPlayerInfo : global::ProtoBuf.IExtensible
  {
    private int _uid = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The guild's total damage to its boss and the members fighting it.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildBossInfo")]
  public class GuildBossInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A long written as a varint. Its size grows with the value, up to ten bytes, and 0 is
    /// skipped.
    /// </summary>
    private long _total_damage = default(long);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"total_damage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long total_damage
    {
      get { return _total_damage; }
      set { _total_damage = value; }
    }
    /// <summary>
    /// Readonly and filled in place by protobuf-net. Reading into an existing GuildBossInfo appends
    /// to the entries already present instead of replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Cmd.GuildBossFightingPlayerInfo> _fighting_list = new global::System.Collections.Generic.List<Cmd.GuildBossFightingPlayerInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"fighting_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Cmd.GuildBossFightingPlayerInfo> fighting_list
    {
      get { return _fighting_list; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// my_damage and other_player_damage are ints, so each value is limited to int.MaxValue,
  /// 2147483647. The totals in GuildBossInfo.total_damage and RoleGuild_Response.boss_damage are
  /// longs and can hold more.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildBossResult_Request")]
  public class GuildBossResult_Request : global::ProtoBuf.IExtensible
  {
    private int _my_damage = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"my_damage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int my_damage
    {
      get { return _my_damage; }
      set { _my_damage = value; }
    }
    private int _other_player_damage = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"other_player_damage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int other_player_damage
    {
      get { return _other_player_damage; }
      set { _other_player_damage = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// rewardidx is an unpacked repeated int at tag 1. The list [2, 4] is written as 0x08 0x02 0x08
  /// 0x04, and an empty list gives an empty body.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildBossReward_Request")]
  public class GuildBossReward_Request : global::ProtoBuf.IExtensible
  {
    private readonly global::System.Collections.Generic.List<int> _rewardidx = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(1, Name=@"rewardidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> rewardidx
    {
      get { return _rewardidx; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Same layout as GuildBossReward_Request, so the same list of indexes encodes to the same bytes
  /// in either request.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildContributionReward_Request")]
  public class GuildContributionReward_Request : global::ProtoBuf.IExtensible
  {
    private readonly global::System.Collections.Generic.List<int> _rewardidx = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(1, Name=@"rewardidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> rewardidx
    {
      get { return _rewardidx; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields, so an instance serializes to zero bytes unless it carries unknown
  /// extension data.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildConvFB_Request")]
  public class GuildConvFB_Request : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Batches GuildDonate_Request items under tag 1. Each item keeps its own tid and num, and the
  /// order of the list is preserved.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildDonate_List")]
  public class GuildDonate_List : global::ProtoBuf.IExtensible
  {
    private readonly global::System.Collections.Generic.List<Cmd.GuildDonate_Request> _list = new global::System.Collections.Generic.List<Cmd.GuildDonate_Request>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Cmd.GuildDonate_Request> list
    {
      get { return _list; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// tid at tag 1 and num at tag 2, both varints. With tid 3 and num 10 the body is 0x08 0x03 0x10
  /// 0x0A.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildDonate_Request")]
  public class GuildDonate_Request : global::ProtoBuf.IExtensible
  {
    private int _tid = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int tid
    {
      get { return _tid; }
      set { _tid = value; }
    }
    private int _num = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Same shape as GuildList_Request, so idx and num produce identical bytes in both requests.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildLog_Request")]
  public class GuildLog_Request : global::ProtoBuf.IExtensible
  {
    private int _idx = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int idx
    {
      get { return _idx; }
      set { _idx = value; }
    }
    private int _num = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A log entry: an enum type at tag 1, an int updatetime at tag 2 and a repeated string val_list
  /// at tag 3.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildLog_Response")]
  public class GuildLog_Response : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Because the initial value equals the DefaultValue, an entry of this type never writes field
    /// 1. A reader sees this value both when it was sent and when field 1 is missing.
    /// </summary>
    private Cmd.GuildLog_Response.GUILDLOG_TYPE _type = Cmd.GuildLog_Response.GUILDLOG_TYPE._GUILDLOG_SIGNIN;
    /// <summary>
    /// The enum goes out as its number, encoded as a varint. For example, _GUILDLOG_DONATE3 becomes
    /// key 0x08 followed by 0x07.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(Cmd.GuildLog_Response.GUILDLOG_TYPE._GUILDLOG_SIGNIN)]
    public Cmd.GuildLog_Response.GUILDLOG_TYPE type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// updatetime is a plain int. This class gives it no unit or epoch, and it is omitted when 0.
    /// </summary>
    private int _updatetime = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"updatetime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int updatetime
    {
      get { return _updatetime; }
      set { _updatetime = value; }
    }
    /// <summary>
    /// Each string is written as its own length-delimited record under tag 3. This class attaches
    /// no meaning to their count or positions. Empty strings inside the list are still written as
    /// items.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _val_list = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(3, Name=@"val_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> val_list
    {
      get { return _val_list; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// Numbered from 1, so _GUILDLOG_SIGNIN is both the default and the value 1 on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GUILDLOG_TYPE")]
    public enum GUILDLOG_TYPE
    {
      /// <summary>
      /// The wire number comes from ProtoEnum Value, which here equals the C# value. Changing
      /// either number alters what logs that were already stored or sent decode as.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"_GUILDLOG_SIGNIN", Value=1)]
      _GUILDLOG_SIGNIN = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"_GUILDLOG_CONTRIB", Value=2)]
      _GUILDLOG_CONTRIB = 2,
      [global::ProtoBuf.ProtoEnum(Name=@"_GUILDLOG_RECRUIT", Value=3)]
      _GUILDLOG_RECRUIT = 3,
      [global::ProtoBuf.ProtoEnum(Name=@"_GUILDLOG_CC", Value=4)]
      _GUILDLOG_CC = 4,
      /// <summary>
      /// The four donation types take the consecutive values 5 to 8. _GUILDLOG_DONATE4 = 8 is the
      /// highest value declared.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"_GUILDLOG_DONATE1", Value=5)]
      _GUILDLOG_DONATE1 = 5,
      [global::ProtoBuf.ProtoEnum(Name=@"_GUILDLOG_DONATE2", Value=6)]
      _GUILDLOG_DONATE2 = 6,
      [global::ProtoBuf.ProtoEnum(Name=@"_GUILDLOG_DONATE3", Value=7)]
      _GUILDLOG_DONATE3 = 7,
      [global::ProtoBuf.ProtoEnum(Name=@"_GUILDLOG_DONATE4", Value=8)]
      _GUILDLOG_DONATE4 = 8
    }
  }

  /// <summary>
  /// Wraps a list of GuildLog_Response under tag 1. Entries keep the order in which they were
  /// added.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildLogList")]
  public class GuildLogList : global::ProtoBuf.IExtensible
  {
    private readonly global::System.Collections.Generic.List<Cmd.GuildLog_Response> _list = new global::System.Collections.Generic.List<Cmd.GuildLog_Response>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Cmd.GuildLog_Response> list
    {
      get { return _list; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// uid at tag 1 and post at tag 2. post is an int with no enum check, like the guildpost fields
  /// in RoleGuild_Response and GuildMemberData.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildMemberChange_Request")]
  public class GuildMemberChange_Request : global::ProtoBuf.IExtensible
  {
    private int _uid = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private int _post = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"post", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int post
    {
      get { return _post; }
      set { _post = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Six fields, of which contribution and total_contribution are separate ints; nothing here
  /// derives one from the other. role_info is a nested message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildMemberData")]
  public class GuildMemberData : global::ProtoBuf.IExtensible
  {
    private int _uid = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private int _guildpost = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guildpost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int guildpost
    {
      get { return _guildpost; }
      set { _guildpost = value; }
    }
    private int _contribution = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"contribution", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int contribution
    {
      get { return _contribution; }
      set { _contribution = value; }
    }
    private string _username = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string username
    {
      get { return _username; }
      set { _username = value; }
    }
    private int _total_contribution = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"total_contribution", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int total_contribution
    {
      get { return _total_contribution; }
      set { _total_contribution = value; }
    }
    /// <summary>
    /// Starts null and is left out of the output while null. A reader that receives no field 6
    /// leaves it null, so check for null before using it.
    /// </summary>
    private Cmd.SimpleRole _role_info = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"role_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Cmd.SimpleRole role_info
    {
      get { return _role_info; }
      set { _role_info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Wraps a list of GuildMemberData under tag 1. Items are written in list order, and an empty
  /// list gives an empty body.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildMemberList")]
  public class GuildMemberList : global::ProtoBuf.IExtensible
  {
    private readonly global::System.Collections.Generic.List<Cmd.GuildMemberData> _list = new global::System.Collections.Generic.List<Cmd.GuildMemberData>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Cmd.GuildMemberData> list
    {
      get { return _list; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// guildidx at tag 1. A request for guildidx 0 has an empty body.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildMemberList_Request")]
  public class GuildMemberList_Request : global::ProtoBuf.IExtensible
  {
    private int _guildidx = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guildidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int guildidx
    {
      get { return _guildidx; }
      set { _guildidx = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The shop items are at tag 1 and the level at tag 2. protobuf-net writes them in tag order, so
  /// the item records come before the level on the wire.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildShop_Response")]
  public class GuildShop_Response : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Readonly and filled in place. Reading into an existing GuildShop_Response appends items to
    /// the ones it already holds.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Cmd.GuildShopData> _list = new global::System.Collections.Generic.List<Cmd.GuildShopData>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Cmd.GuildShopData> list
    {
      get { return _list; }
    }
    private int _guildshoplv = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guildshoplv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int guildshoplv
    {
      get { return _guildshoplv; }
      set { _guildshoplv = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// templateidx and num are independent varints at tags 1 and 2. An item with templateidx 9 and
  /// num 0 is written as 0x08 0x09 alone.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildShopData")]
  public class GuildShopData : global::ProtoBuf.IExtensible
  {
    private int _templateidx = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"templateidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int templateidx
    {
      get { return _templateidx; }
      set { _templateidx = value; }
    }
    private int _num = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
