/*
 * Defines the level, tower, expedition and camp message types as protobuf-net contracts whose
 * values move only through property get and set. Most of the classes declare no fields and encode
 * to an empty payload, while any unknown fields they receive are kept in their extension object
 * for re-serialization. The rest carry int32 or int64 values as plain varints, plus repeated lists
 * of nested messages or ints. TowerList_Response wraps TowerLevel records, and ExpeditionTowerInfo
 * holds two separate lists of HeroHPInfo messages alongside its scalar counters.
 */
namespace Cmd
{
  /// <summary>
  /// Declares no fields, so an instance with an empty extension store writes zero bytes. Any data
  /// attached by a peer is preserved only through the extension object.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Level_Request")]
  public class Level_Request : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Stays null until an unknown tag is read or a caller requests creation, and then holds those
    /// raw field bytes for later output.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Delegates to Extensible.GetExtensionObject. With createIfMissing false and no captured data,
    /// it returns null and nothing extra is serialized.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields and is wire-identical to Level_Request, so only the contract name separates
  /// them.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Level_Response")]
  public class Level_Response : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Two int32 fields under tags 1 and 2. For example, levelidx 3 and index 2 encode as 08 03 10
  /// 02. index = 0 is omitted and reads back as 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StarReward")]
  public class StarReward : global::ProtoBuf.IExtensible
  {
    private int _levelidx = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"levelidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int levelidx
    {
      get { return _levelidx; }
      set { _levelidx = value; }
    }
    private int _index = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int index
    {
      get { return _index; }
      set { _index = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Holds one int32 under tag 1. toweridx = 0 produces an empty message, exactly like an unset
  /// instance.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TowerIdx_Request")]
  public class TowerIdx_Request : global::ProtoBuf.IExtensible
  {
    private int _toweridx = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"toweridx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int toweridx
    {
      get { return _toweridx; }
      set { _toweridx = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Three int32 fields under tags 1 to 3, used as the element type of TowerList_Response.list. The
  /// fields are independent, and any zero one is left off the wire.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TowerLevel")]
  public class TowerLevel : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// toweridx uses tag 1 here as well as in TowerIdx_Request and TowerResult_Request. The three
    /// messages share no code, so renumbering one does not affect the others.
    /// </summary>
    private int _toweridx = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"toweridx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int toweridx
    {
      get { return _toweridx; }
      set { _toweridx = value; }
    }
    private int _star = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int star
    {
      get { return _star; }
      set { _star = value; }
    }
    private int _times = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int times
    {
      get { return _times; }
      set { _times = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TowerList_Response")]
  public class TowerList_Response : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Getter-only list, filled in place. Each TowerLevel is written as a length-delimited record
    /// under key 0x0A: toweridx 4, star 3 and times 0 become 0A 04 08 04 10 03, with times dropped.
    /// An empty list encodes to nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Cmd.TowerLevel> _list = new global::System.Collections.Generic.List<Cmd.TowerLevel>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Cmd.TowerLevel> list
    {
      get { return _list; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields and serializes to zero bytes unless unknown fields were captured when it
  /// was read.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Tower_Response")]
  public class Tower_Response : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields; it encodes the same as Tower_Response and the other empty tower messages.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Tower_Card_Response")]
  public class Tower_Card_Response : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields; only its contract name differs from the other empty tower responses.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Tower_Hero_Response")]
  public class Tower_Hero_Response : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields, unlike TowerResult_Request, which carries four int32 values under its own
  /// tags.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Tower_Result_Response")]
  public class Tower_Result_Response : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields; any received content is kept in the extension object.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Tower_Expedition_Result")]
  public class Tower_Expedition_Result : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Four int32 fields under tags 1 to 4, each omitted when zero.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TowerResult_Request")]
  public class TowerResult_Request : global::ProtoBuf.IExtensible
  {
    private int _toweridx = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"toweridx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int toweridx
    {
      get { return _toweridx; }
      set { _toweridx = value; }
    }
    private int _result = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    private int _appraise = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"appraise", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int appraise
    {
      get { return _appraise; }
      set { _appraise = value; }
    }
    private int _costtime = default(int);
    /// <summary>
    /// costtime is a plain varint under key 0x20, so 300 becomes 20 AC 02. The low seven bits 0x2C
    /// gain the continuation bit to make 0xAC, and the remaining bits give 0x02. A negative value
    /// would take ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"costtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int costtime
    {
      get { return _costtime; }
      set { _costtime = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields and is wire-identical to TowerOrder and TowerOrder_List.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TowerReward")]
  public class TowerReward : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields; only its contract name separates it from TowerReward.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TowerOrder")]
  public class TowerOrder : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields, despite its name; no repeated member is declared here.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TowerOrder_List")]
  public class TowerOrder_List : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Mixes two lists of nested messages, one repeated int list and four scalars under tags 1 to 7.
  /// Scalars left at 0 are not written, and the lists write one record per element.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ExpeditionTowerInfo")]
  public class ExpeditionTowerInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// my_hero_state and enemy_hero_state have the same element type and are told apart only by
    /// tags 1 and 2. Swapping those numbers would silently exchange the two lists on decode.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Cmd.HeroHPInfo> _my_hero_state = new global::System.Collections.Generic.List<Cmd.HeroHPInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"my_hero_state", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Cmd.HeroHPInfo> my_hero_state
    {
      get { return _my_hero_state; }
    }
    private readonly global::System.Collections.Generic.List<Cmd.HeroHPInfo> _enemy_hero_state = new global::System.Collections.Generic.List<Cmd.HeroHPInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"enemy_hero_state", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Cmd.HeroHPInfo> enemy_hero_state
    {
      get { return _enemy_hero_state; }
    }
    private int _curr_toweridx = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"curr_toweridx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int curr_toweridx
    {
      get { return _curr_toweridx; }
      set { _curr_toweridx = value; }
    }
    /// <summary>
    /// Repeated int32, unpacked, so each entry is key 0x20 plus its varint. The list [11, 12]
    /// becomes 20 0B 20 0C. Duplicates and order are kept, and decoding appends to entries already
    /// present.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _enemy_player_list = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(4, Name=@"enemy_player_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> enemy_player_list
    {
      get { return _enemy_player_list; }
    }
    private int _reset_count = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"reset_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int reset_count
    {
      get { return _reset_count; }
      set { _reset_count = value; }
    }
    /// <summary>
    /// The only int64 field here. It uses key 0x30 for tag 6 and a plain varint, so a value up to
    /// 127 takes one byte after the key, while 0 is omitted as the default.
    /// </summary>
    private long _update_time = default(long);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"update_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long update_time
    {
      get { return _update_time; }
      set { _update_time = value; }
    }
    /// <summary>
    /// diamond_open_count is tag 7. Like reset_count at tag 5, a value of 0 is indistinguishable
    /// from a field that was never sent.
    /// </summary>
    private int _diamond_open_count = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"diamond_open_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int diamond_open_count
    {
      get { return _diamond_open_count; }
      set { _diamond_open_count = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields and encodes to an empty payload.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OtherTower_List")]
  public class OtherTower_List : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields and is wire-identical to OtherTower_List.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OtherTower_Response")]
  public class OtherTower_Response : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields; any received content survives only through the extension object.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Bcamp_Response")]
  public class Bcamp_Response : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields, unlike StartBcamp_Request, which carries three int32 values.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BcampHero_Response")]
  public class BcampHero_Response : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Three int32 fields under tags 1 to 3. For example, type 1 with herotid 0 and bcampindex 2
  /// encodes as 08 01 18 02, since the zero herotid is dropped.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StartBcamp_Request")]
  public class StartBcamp_Request : global::ProtoBuf.IExtensible
  {
    private int _type = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private int _herotid = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"herotid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int herotid
    {
      get { return _herotid; }
      set { _herotid = value; }
    }
    private int _bcampindex = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"bcampindex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int bcampindex
    {
      get { return _bcampindex; }
      set { _bcampindex = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields and sends an empty payload, so the contract name alone has to identify it
  /// to a receiver.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UnlockBcamp_Request")]
  public class UnlockBcamp_Request : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
