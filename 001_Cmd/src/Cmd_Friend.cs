/*
 * Holds protobuf-net contracts in the Cmd namespace, which the library's serializer moves to and
 * from bytes. Several contracts are built from others: FriendEnergyData lists
 * FriendEnergy_Response items, FriendLog_List lists FriendLog entries, and both
 * FriendPraiseDropList and RoleFriendInfo list FriendPraiseDropInfo items. A tag change in one of
 * those element classes therefore changes the bytes of every container that embeds it.
 * RoleFriendInfo also embeds SimpleRole messages. Scalar fields left at their defaults are not
 * written, repeated fields are read-only lists filled by appending, and every class keeps unknown
 * fields in an extension buffer.
 */
namespace Cmd
{
  /// <summary>
  /// FriendEnergy_Request and FriendEnergy_Response both hold uid at tag 1. Request bytes therefore
  /// decode as a response, with updatetime left at 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendEnergy_Request")]
  public class FriendEnergy_Request : global::ProtoBuf.IExtensible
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

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendEnergy_Response")]
  public class FriendEnergy_Response : global::ProtoBuf.IExtensible
  {
    private int _uid = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    /// <summary>
    /// updatetime is a plain 32-bit int, and this code sets no unit for it. A value of 0 is not
    /// written, so an absent value and 0 read the same.
    /// </summary>
    private int _updatetime = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"updatetime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int updatetime
    {
      get { return _updatetime; }
      set { _updatetime = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendEnergyData")]
  public class FriendEnergyData : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Each element is written as key 0x0A, then a length varint, then the element's own encoded
    /// fields. An element whose fields are all default still takes two bytes, 0x0A 0x00, so empty
    /// entries keep their place in the list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Cmd.FriendEnergy_Response> _list = new global::System.Collections.Generic.List<Cmd.FriendEnergy_Response>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Cmd.FriendEnergy_Response> list
    {
      get { return _list; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// FriendGift_Request, FriendGift_Response and FriendGiftData declare no fields, so each
  /// serializes to zero bytes. The bytes of any one of them decode into either of the others
  /// without error.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendGift_Request")]
  public class FriendGift_Request : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendGift_Response")]
  public class FriendGift_Response : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendGiftData")]
  public class FriendGiftData : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// FriendLog mixes varint and string fields. The serializer writes them in tag-number order, 1 to
  /// 6, not in the order in which setters were called.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendLog")]
  public class FriendLog : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// type is declared as an int, not as the FriendLogType enum nested below. The serializer
    /// accepts and writes any int value here without checking it against enum members.
    /// </summary>
    private int _type = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private int _from = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"from", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int from
    {
      get { return _from; }
      set { _from = value; }
    }
    /// <summary>
    /// from_name and to_name start as "" and are skipped when empty. Setting either to null makes
    /// its getter return null rather than "".
    /// </summary>
    private string _from_name = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"from_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string from_name
    {
      get { return _from_name; }
      set { _from_name = value; }
    }
    private string _to_name = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"to_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string to_name
    {
      get { return _to_name; }
      set { _to_name = value; }
    }
    /// <summary>
    /// val uses TwosComplement rather than ZigZag encoding. A negative value such as -1 takes ten
    /// bytes after the key 0x28, while 1 takes one byte.
    /// </summary>
    private int _val = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"val", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int val
    {
      get { return _val; }
      set { _val = value; }
    }
    private int _time = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int time
    {
      get { return _time; }
      set { _time = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    [global::ProtoBuf.ProtoContract(Name=@"FriendLogType")]
    public enum FriendLogType
    {
    }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendLog_List")]
  public class FriendLog_List : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Because deserializing appends, reading two FriendLog_List payloads into the same instance
    /// concatenates their entries in arrival order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Cmd.FriendLog> _log_list = new global::System.Collections.Generic.List<Cmd.FriendLog>();
    [global::ProtoBuf.ProtoMember(1, Name=@"log_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Cmd.FriendLog> log_list
    {
      get { return _log_list; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendPraiseDropInfo")]
  public class FriendPraiseDropInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// idx, itemid and itemnum are independent ints. Nothing here ties idx to a position in any
    /// list, so an entry's idx and its place in the containing list can differ.
    /// </summary>
    private int _idx = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int idx
    {
      get { return _idx; }
      set { _idx = value; }
    }
    private int _itemid = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"itemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int itemid
    {
      get { return _itemid; }
      set { _itemid = value; }
    }
    private int _itemnum = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"itemnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int itemnum
    {
      get { return _itemnum; }
      set { _itemnum = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendPraiseDropList")]
  public class FriendPraiseDropList : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Uses the same element type as RoleFriendInfo.drop_list at tag 6, so entries can be moved
    /// between the two lists object by object without conversion.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Cmd.FriendPraiseDropInfo> _list = new global::System.Collections.Generic.List<Cmd.FriendPraiseDropInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Cmd.FriendPraiseDropInfo> list
    {
      get { return _list; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has no fields and exists on the wire only as an empty payload.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendPvPEnter_Request")]
  public class FriendPvPEnter_Request : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendPvPResult_Request")]
  public class FriendPvPResult_Request : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// result, targetuid, appraise and costtime are all optional varints, so a request with every
    /// value 0 encodes to zero bytes. A request with only result = 1 and costtime = 30 encodes to
    /// 0x08 0x01 0x20 0x1E.
    /// </summary>
    private int _result = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    private int _targetuid = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"targetuid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int targetuid
    {
      get { return _targetuid; }
      set { _targetuid = value; }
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

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetPlatformFriendRole")]
  public class GetPlatformFriendRole : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Each string is written separately under key 0x0A. An empty string in the list is still
    /// written as 0x0A 0x00, because list entries are not compared with a default.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _platform_friends_list = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(1, Name=@"platform_friends_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> platform_friends_list
    {
      get { return _platform_friends_list; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Praise_Request")]
  public class Praise_Request : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RecvPraiseReward_Request")]
  public class RecvPraiseReward_Request : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A reward_idx of 0 is omitted from the bytes, so a reader cannot tell it from a request that
    /// left the field unset.
    /// </summary>
    private int _reward_idx = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reward_idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int reward_idx
    {
      get { return _reward_idx; }
      set { _reward_idx = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoleFriendInfo")]
  public class RoleFriendInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds SimpleRole messages embedded under tag 1, whose encoding is set by that class. Each
    /// entry is length-prefixed, so a reader can parse or skip it on its own.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Cmd.SimpleRole> _friend_list = new global::System.Collections.Generic.List<Cmd.SimpleRole>();
    [global::ProtoBuf.ProtoMember(1, Name=@"friend_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Cmd.SimpleRole> friend_list
    {
      get { return _friend_list; }
    }
    /// <summary>
    /// praise_count and bepraise_count are separate scalars. Nothing here keeps them in step with
    /// the lengths of praise_list or friend_list.
    /// </summary>
    private int _praise_count = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"praise_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int praise_count
    {
      get { return _praise_count; }
      set { _praise_count = value; }
    }
    private int _bepraise_count = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"bepraise_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int bepraise_count
    {
      get { return _bepraise_count; }
      set { _bepraise_count = value; }
    }
    /// <summary>
    /// praise_list and reward_list are unpacked repeated ints under tags 4 and 5, with one key per
    /// value. For example, [7, 9] in praise_list becomes 0x20 0x07 0x20 0x09.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _praise_list = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(4, Name=@"praise_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> praise_list
    {
      get { return _praise_list; }
    }
    private readonly global::System.Collections.Generic.List<int> _reward_list = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(5, Name=@"reward_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> reward_list
    {
      get { return _reward_list; }
    }
    /// <summary>
    /// drop_list reuses FriendPraiseDropInfo, the element type of FriendPraiseDropList.list, so
    /// both lists carry entries in the same nested form.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Cmd.FriendPraiseDropInfo> _drop_list = new global::System.Collections.Generic.List<Cmd.FriendPraiseDropInfo>();
    [global::ProtoBuf.ProtoMember(6, Name=@"drop_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Cmd.FriendPraiseDropInfo> drop_list
    {
      get { return _drop_list; }
    }
    /// <summary>
    /// Keeps unknown tags, such as any above 6, across a read and a later write of RoleFriendInfo.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
