/*
 * Defines the hero and skill messages exchanged as protobuf data through protobuf-net, each class
 * mapping C# properties to numbered wire fields. Int fields use plain varint encoding, are
 * optional and carry a default of zero, so protobuf-net leaves a zero field off the wire and a
 * reader sees zero for any field it was not sent. List messages own a get-only list that
 * deserializing fills with elements, and FightHeroInfo and Skill_Response nest other messages.
 * Every class keeps the fields it does not know in a private extension slot, so bytes from a newer
 * sender survive a read and rewrite.
 */
namespace Cmd
{
  /// <summary>
  /// Request carrying one int, templateidx, on tag 1; an instance left at zero serializes to zero
  /// bytes, so an empty payload and a payload with templateidx 0 read back the same.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CreateHero_Request")]
  public class CreateHero_Request : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Starts at zero, matching the DefaultValue attribute below; that match is what lets
    /// protobuf-net skip writing the field while it holds zero.
    /// </summary>
    private int _templateidx = default(int);
    /// <summary>
    /// Tag 1 with wire type varint gives the key byte (1 &lt;&lt; 3) | 0 = 0x08, so templateidx = 5
    /// is written as the two bytes 08 05.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"templateidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int templateidx
    {
      get { return _templateidx; }
      set { _templateidx = value; }
    }
    /// <summary>
    /// Holds the fields read from the wire whose tags this class does not declare; it stays null
    /// until protobuf-net first asks for it with createIfMissing set.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Part of IExtensible: protobuf-net calls this while reading to store unknown fields and while
    /// writing to emit them again, and with createIfMissing false it can hand back null when
    /// nothing was kept.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Hero record with fourteen optional ints on tags 1 to 14; HeroList_Response carries these in
  /// its list, and a record whose fields are all zero serializes to zero bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Hero_Response")]
  public class Hero_Response : global::ProtoBuf.IExtensible
  {
    private int _herotid = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"herotid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int herotid
    {
      get { return _herotid; }
      set { _herotid = value; }
    }
    /// <summary>
    /// Like every int here, a negative herolv is still legal on the wire, but under TwosComplement
    /// a negative value is sign-extended to ten varint bytes.
    /// </summary>
    private int _herolv = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"herolv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int herolv
    {
      get { return _herolv; }
      set { _herolv = value; }
    }
    private int _advlv = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"advlv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int advlv
    {
      get { return _advlv; }
      set { _advlv = value; }
    }
    /// <summary>
    /// Kept under the name exptub on tag 4; a reader gets zero both when the sender wrote zero and
    /// when it left the field off.
    /// </summary>
    private int _exptub = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"exptub", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int exptub
    {
      get { return _exptub; }
      set { _exptub = value; }
    }
    private int _quality = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int quality
    {
      get { return _quality; }
      set { _quality = value; }
    }
    /// <summary>
    /// Tag 6; quality on tag 5 and qualexp on tag 6 are independent fields, and nothing in this
    /// class ties one to the other.
    /// </summary>
    private int _qualexp = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"qualexp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int qualexp
    {
      get { return _qualexp; }
      set { _qualexp = value; }
    }
    /// <summary>
    /// Tags 7 to 14 alternate between tid_n and lev_n, so each numbered pair sits on adjacent tags:
    /// tid_1/lev_1 on 7/8 up to tid_4/lev_4 on 13/14.
    /// </summary>
    private int _tid_1 = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"tid_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int tid_1
    {
      get { return _tid_1; }
      set { _tid_1 = value; }
    }
    private int _lev_1 = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"lev_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int lev_1
    {
      get { return _lev_1; }
      set { _lev_1 = value; }
    }
    private int _tid_2 = default(int);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"tid_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int tid_2
    {
      get { return _tid_2; }
      set { _tid_2 = value; }
    }
    private int _lev_2 = default(int);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"lev_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int lev_2
    {
      get { return _lev_2; }
      set { _lev_2 = value; }
    }
    private int _tid_3 = default(int);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"tid_3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int tid_3
    {
      get { return _tid_3; }
      set { _tid_3 = value; }
    }
    private int _lev_3 = default(int);
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"lev_3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int lev_3
    {
      get { return _lev_3; }
      set { _lev_3 = value; }
    }
    private int _tid_4 = default(int);
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"tid_4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int tid_4
    {
      get { return _tid_4; }
      set { _tid_4 = value; }
    }
    /// <summary>
    /// With tag 14 the key byte is (14 &lt;&lt; 3) | 0 = 0x70; every tag in this file is below 16,
    /// so each field key fits in a single byte.
    /// </summary>
    private int _lev_4 = default(int);
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"lev_4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int lev_4
    {
      get { return _lev_4; }
      set { _lev_4 = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Message with no declared fields; it serializes to nothing unless unknown fields were read into
  /// its extension slot and are written back out.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroAdvance_Request")]
  public class HeroAdvance_Request : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields either, so its bytes are made up only of whatever unknown fields its
  /// extension slot holds.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroChange_Request")]
  public class HeroChange_Request : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Stat block of six ints keyed by heroid on tag 1; HeroFtCapList groups these, and like the
  /// other int messages, zero stats are left off the wire.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroFtCapData")]
  public class HeroFtCapData : global::ProtoBuf.IExtensible
  {
    private int _heroid = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"heroid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int heroid
    {
      get { return _heroid; }
      set { _heroid = value; }
    }
    /// <summary>
    /// A hero sent with hp zero and one sent without hp read back alike, since the zero value is
    /// skipped when writing.
    /// </summary>
    private int _hp = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hp
    {
      get { return _hp; }
      set { _hp = value; }
    }
    private int _attack = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"attack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int attack
    {
      get { return _attack; }
      set { _attack = value; }
    }
    private int _defense = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"defense", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int defense
    {
      get { return _defense; }
      set { _defense = value; }
    }
    private int _dodge = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"dodge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int dodge
    {
      get { return _dodge; }
      set { _dodge = value; }
    }
    private int _recovery = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"recovery", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int recovery
    {
      get { return _recovery; }
      set { _recovery = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Wraps a list of HeroFtCapData with one extra int, type, on tag 2, which goes with the whole
  /// list and not with any single element.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroFtCapList")]
  public class HeroFtCapList : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Readonly and exposed only through a getter, so protobuf-net adds decoded elements to this
    /// existing list; reading twice into the same instance leaves both sets of elements in it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Cmd.HeroFtCapData> _list = new global::System.Collections.Generic.List<Cmd.HeroFtCapData>();
    /// <summary>
    /// Each element goes out as a length-delimited entry with key (1 &lt;&lt; 3) | 2 = 0x0A, and an
    /// empty list writes no bytes at all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Cmd.HeroFtCapData> list
    {
      get { return _list; }
    }
    /// <summary>
    /// Tag 2 is written after the list entries, but a reader takes the fields in whatever order the
    /// bytes hold them.
    /// </summary>
    private int _type = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
  /// Uses the same tags and types as the first two fields of HeroFtCapData, heroid on 1 and hp on
  /// 2, so bytes of one parse as the other: HeroFtCapData read from a HeroHPInfo payload gets zero
  /// for tags 3 to 6, and the reverse keeps tags 3 to 6 in the extension slot.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroHPInfo")]
  public class HeroHPInfo : global::ProtoBuf.IExtensible
  {
    private int _heroid = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"heroid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int heroid
    {
      get { return _heroid; }
      set { _heroid = value; }
    }
    private int _hp = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hp
    {
      get { return _hp; }
      set { _hp = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Pairs uid on tag 1 with herotid on tag 2; HeroIdxList_Request sends many of these in one
  /// message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroIdx_Request")]
  public class HeroIdx_Request : global::ProtoBuf.IExtensible
  {
    private int _uid = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private int _herotid = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"herotid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int herotid
    {
      get { return _herotid; }
      set { _herotid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// List wrapper whose elements are HeroIdx_Request messages, each one written under key 0x0A.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroIdxList_Request")]
  public class HeroIdxList_Request : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Get-only like the other lists here, so callers fill it with Add instead of assigning a new
    /// list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Cmd.HeroIdx_Request> _list = new global::System.Collections.Generic.List<Cmd.HeroIdx_Request>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Cmd.HeroIdx_Request> list
    {
      get { return _list; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Hero list message; FightHeroInfo also embeds it as its heroes field.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroList_Response")]
  public class HeroList_Response : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// An element with every field at zero is still written, as the two bytes 0A 00 (key and zero
    /// length), and still counts as a list entry on reading.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Cmd.Hero_Response> _list = new global::System.Collections.Generic.List<Cmd.Hero_Response>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Cmd.Hero_Response> list
    {
      get { return _list; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields, so its serialized form is empty apart from any unknown fields it kept.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroLock_Data")]
  public class HeroLock_Data : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// No fields of its own; its bytes on the wire hold only what its extension slot holds.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroQualAdv_Request")]
  public class HeroQualAdv_Request : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries no declared data, so any two instances without kept unknown fields serialize to the
  /// same empty bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroTalentUp_Request")]
  public class HeroTalentUp_Request : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Also field-free; an empty payload read as this type produces an instance with nothing set.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroTalentUp_Response")]
  public class HeroTalentUp_Response : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Bundles two nested messages, a hero list on tag 1 and hero_items on tag 2, each written as a
  /// length-delimited entry.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FightHeroInfo")]
  public class FightHeroInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Starts null and stays off the wire while null; a reader that gets no tag 1 leaves heroes
    /// null, so callers check it before touching its list.
    /// </summary>
    private Cmd.HeroList_Response _heroes = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"heroes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Cmd.HeroList_Response heroes
    {
      get { return _heroes; }
      set { _heroes = value; }
    }
    /// <summary>
    /// Same null rule as heroes: it is written under key (2 &lt;&lt; 3) | 2 = 0x12 only when set.
    /// </summary>
    private Cmd.ItemList_Response _hero_items = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"hero_items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Cmd.ItemList_Response hero_items
    {
      get { return _hero_items; }
      set { _hero_items = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Shares tags 1 to 3 and their types with Skill_Response, so a Skill_Request payload parses as a
  /// Skill_Response with an empty target list.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Skill_Request")]
  public class Skill_Request : global::ProtoBuf.IExtensible
  {
    private int _uid = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private int _skillIdx = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"skillIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int skillIdx
    {
      get { return _skillIdx; }
      set { _skillIdx = value; }
    }
    private int _targetUid = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"targetUid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int targetUid
    {
      get { return _targetUid; }
      set { _targetUid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Repeats the request's uid, skillIdx and targetUid on the same tags and adds on tag 4 a list of
  /// Target results.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Skill_Response")]
  public class Skill_Response : global::ProtoBuf.IExtensible
  {
    private int _uid = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private int _skillIdx = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"skillIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int skillIdx
    {
      get { return _skillIdx; }
      set { _skillIdx = value; }
    }
    private int _targetUid = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"targetUid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int targetUid
    {
      get { return _targetUid; }
      set { _targetUid = value; }
    }
    /// <summary>
    /// Entries are written under key (4 &lt;&lt; 3) | 2 = 0x22 and appended into this readonly list
    /// when read.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Cmd.Skill_Response.Target> _list = new global::System.Collections.Generic.List<Cmd.Skill_Response.Target>();
    [global::ProtoBuf.ProtoMember(4, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Cmd.Skill_Response.Target> list
    {
      get { return _list; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// Nested result entry: uid, type, value and hitstate as ints on tags 1 to 4, plus its own list
    /// of Target on tag 5.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Target")]
    public class Target : global::ProtoBuf.IExtensible
    {
      private int _uid = default(int);
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int uid
      {
        get { return _uid; }
        set { _uid = value; }
      }
      private int _type = default(int);
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int type
      {
        get { return _type; }
        set { _type = value; }
      }
      /// <summary>
      /// A negative value, such as -30, costs ten varint bytes because of TwosComplement, while 30
      /// costs one.
      /// </summary>
      private int _value = default(int);
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int value
      {
        get { return _value; }
        set { _value = value; }
      }
      /// <summary>
      /// Tag 4; like the other ints, a hitstate of zero is not written and reads back as zero.
      /// </summary>
      private int _hitstate = default(int);
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"hitstate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int hitstate
      {
        get { return _hitstate; }
        set { _hitstate = value; }
      }
      /// <summary>
      /// Holds more Target entries of this same type, so entries can nest to any depth; each one is
      /// written under key (5 &lt;&lt; 3) | 2 = 0x2A inside its parent's bytes.
      /// </summary>
      private readonly global::System.Collections.Generic.List<Cmd.Skill_Response.Target> _triggerlist = new global::System.Collections.Generic.List<Cmd.Skill_Response.Target>();
      [global::ProtoBuf.ProtoMember(5, Name=@"triggerlist", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<Cmd.Skill_Response.Target> triggerlist
      {
        get { return _triggerlist; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  }

  /// <summary>
  /// herotid on tag 1 followed by six ints, skill_1 to skill_6, on tags 2 to 7.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SkillInfo_Response")]
  public class SkillInfo_Response : global::ProtoBuf.IExtensible
  {
    private int _herotid = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"herotid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int herotid
    {
      get { return _herotid; }
      set { _herotid = value; }
    }
    /// <summary>
    /// Field n is skill_n on tag n + 1, so skill_1 is tag 2 and skill_6 is tag 7; a zero value is
    /// not written.
    /// </summary>
    private int _skill_1 = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"skill_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int skill_1
    {
      get { return _skill_1; }
      set { _skill_1 = value; }
    }
    private int _skill_2 = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"skill_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int skill_2
    {
      get { return _skill_2; }
      set { _skill_2 = value; }
    }
    private int _skill_3 = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"skill_3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int skill_3
    {
      get { return _skill_3; }
      set { _skill_3 = value; }
    }
    private int _skill_4 = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"skill_4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int skill_4
    {
      get { return _skill_4; }
      set { _skill_4 = value; }
    }
    private int _skill_5 = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"skill_5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int skill_5
    {
      get { return _skill_5; }
      set { _skill_5 = value; }
    }
    private int _skill_6 = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"skill_6", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int skill_6
    {
      get { return _skill_6; }
      set { _skill_6 = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields; serializing it writes only the unknown fields it kept.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RealSkill_Data")]
  public class RealSkill_Data : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no members, despite its name, so it writes nothing beyond kept unknown fields, and a
  /// reader learns nothing from it except that the message was sent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RealSkill_List")]
  public class RealSkill_List : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
