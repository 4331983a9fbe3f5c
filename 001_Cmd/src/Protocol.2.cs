using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Cmd
{
  /// <summary>
  /// Each contract is matched to the other side only by field number and wire type, not by property
  /// name or declaration order. Renumbering a member, or changing int to string under the same
  /// number, breaks decoding of messages already in flight or stored.
  /// </summary>
  [Serializable, ProtoContract(Name=@"Energy_Response")]
  public class Energy_Response : IExtensible
  {
    /// <summary>
    /// The public parameterless constructor is what protobuf-net uses to build the object before
    /// filling members; removing it breaks deserialization.
    /// </summary>
    public Energy_Response(){}

    /// <summary>
    /// The field default matches DefaultValue, so protobuf-net skips writing zero. The receiver
    /// cannot tell a sent zero from a missing field; a zero here has to mean "unset" or "none" on
    /// both sides.
    /// </summary>
    private int _energynum = default(int);
    /// <summary>
    /// TwosComplement writes a plain varint, so a negative int always costs ten bytes on the wire.
    /// Switching to ZigZag changes the encoding and makes old peers read wrong values.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"energynum", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int energynum
    {
      get { return _energynum; }
      set { _energynum = value; }
    }
    private int _energytime = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"energytime", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int energytime
    {
      get { return _energytime; }
      set { _energytime = value; }
    }
    /// <summary>
    /// Unknown field numbers from a newer peer are kept here and written back on re-serialize. This
    /// lets an older build pass such a message on without losing fields it does not know.
    /// </summary>
    private IExtension extensionObject;
    /// <summary>
    /// Explicit implementation keeps the extension hook off the public surface. createIfMissing
    /// false returns null when no unknown fields were read.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"FtCap_Request")]
  public class FtCap_Request : IExtensible
  {
    public FtCap_Request(){}

    private int _ftcap = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"ftcap", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int ftcap
    {
      get { return _ftcap; }
      set { _ftcap = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"RoleUid_Request")]
  public class RoleUid_Request : IExtensible
  {
    public RoleUid_Request(){}

    private int _uid = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"Count_Request")]
  public class Count_Request : IExtensible
  {
    public Count_Request(){}

    private int _num = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"num", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"EmailItem_Response")]
  public class EmailItem_Response : IExtensible
  {
    public EmailItem_Response(){}

    private int _templateidx = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"templateidx", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int templateidx
    {
      get { return _templateidx; }
      set { _templateidx = value; }
    }
    private int _itemnum = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"itemnum", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int itemnum
    {
      get { return _itemnum; }
      set { _itemnum = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"Email_Response")]
  public class Email_Response : IExtensible
  {
    public Email_Response(){}

    /// <summary>
    /// Strings start as "" to match DefaultValue(""), so an empty string is never written and reads
    /// back as "". Setting null is possible through the setter; the serializer then omits the
    /// field, and the peer sees "".
    /// </summary>
    private string _emailidx = "";
    [ProtoMember(1, IsRequired = false, Name=@"emailidx", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string emailidx
    {
      get { return _emailidx; }
      set { _emailidx = value; }
    }
    private int _uid = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"uid", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private int _suid = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"suid", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int suid
    {
      get { return _suid; }
      set { _suid = value; }
    }
    private string _sname = "";
    [ProtoMember(4, IsRequired = false, Name=@"sname", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string sname
    {
      get { return _sname; }
      set { _sname = value; }
    }
    private string _text = "";
    [ProtoMember(5, IsRequired = false, Name=@"text", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string text
    {
      get { return _text; }
      set { _text = value; }
    }
    private string _title = "";
    [ProtoMember(6, IsRequired = false, Name=@"title", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string title
    {
      get { return _title; }
      set { _title = value; }
    }
    private int _timestamp = default(int);
    [ProtoMember(7, IsRequired = false, Name=@"timestamp", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int timestamp
    {
      get { return _timestamp; }
      set { _timestamp = value; }
    }
    private int _type = default(int);
    [ProtoMember(8, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Getter-only list with a readonly backing field: protobuf-net fills it with Add on
    /// deserialize, so the field must start non-null and never be reassigned. Repeated entries
    /// arrive in wire order and are appended, not replaced.
    /// </summary>
    private readonly List<EmailItem_Response> _list = new List<EmailItem_Response>();
    /// <summary>
    /// List members have no IsRequired or DefaultValue. An empty list writes nothing and reads back
    /// as an empty list, never null.
    /// </summary>
    [ProtoMember(9, Name=@"list", DataFormat = DataFormat.Default)]
    public List<EmailItem_Response> list
    {
      get { return _list; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"EmailList_Response")]
  public class EmailList_Response : IExtensible
  {
    public EmailList_Response(){}

    /// <summary>
    /// Each element is written as a length-prefixed Email_Response under field 1. An email with no
    /// attachments still appears here with its own list empty.
    /// </summary>
    private readonly List<Email_Response> _list = new List<Email_Response>();
    [ProtoMember(1, Name=@"list", DataFormat = DataFormat.Default)]
    public List<Email_Response> list
    {
      get { return _list; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"EmailIdx_Request")]
  public class EmailIdx_Request : IExtensible
  {
    public EmailIdx_Request(){}

    private string _emailidx = "";
    [ProtoMember(1, IsRequired = false, Name=@"emailidx", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string emailidx
    {
      get { return _emailidx; }
      set { _emailidx = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"Log_Response")]
  public class Log_Response : IExtensible
  {
    public Log_Response(){}

    private string _logidx = "";
    [ProtoMember(1, IsRequired = false, Name=@"logidx", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string logidx
    {
      get { return _logidx; }
      set { _logidx = value; }
    }
    private string _rolename = "";
    [ProtoMember(2, IsRequired = false, Name=@"rolename", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string rolename
    {
      get { return _rolename; }
      set { _rolename = value; }
    }
    private int _uid = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"uid", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private int _templateidx = default(int);
    [ProtoMember(4, IsRequired = false, Name=@"templateidx", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int templateidx
    {
      get { return _templateidx; }
      set { _templateidx = value; }
    }
    private int _targetuid = default(int);
    [ProtoMember(5, IsRequired = false, Name=@"targetuid", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int targetuid
    {
      get { return _targetuid; }
      set { _targetuid = value; }
    }
    private int _timestamp = default(int);
    [ProtoMember(6, IsRequired = false, Name=@"timestamp", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int timestamp
    {
      get { return _timestamp; }
      set { _timestamp = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"LogList_Response")]
  public class LogList_Response : IExtensible
  {
    public LogList_Response(){}

    /// <summary>
    /// Entries are written as repeated field 1, so the decoded order is the order in which the
    /// sender added them.
    /// </summary>
    private readonly List<Log_Response> _list = new List<Log_Response>();
    [ProtoMember(1, Name=@"list", DataFormat = DataFormat.Default)]
    public List<Log_Response> list
    {
      get { return _list; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"LogIdx_Request")]
  public class LogIdx_Request : IExtensible
  {
    public LogIdx_Request(){}

    private string _logidx = "";
    [ProtoMember(1, IsRequired = false, Name=@"logidx", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string logidx
    {
      get { return _logidx; }
      set { _logidx = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"Mine_Response")]
  public class Mine_Response : IExtensible
  {
    public Mine_Response(){}

    /// <summary>
    /// count1 and count2 share field numbers 1 and 2 with Mine_Request, which keeps the two
    /// contracts aligned on those members.
    /// </summary>
    private int _count1 = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"count1", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int count1
    {
      get { return _count1; }
      set { _count1 = value; }
    }
    private int _count2 = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"count2", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int count2
    {
      get { return _count2; }
      set { _count2 = value; }
    }
    private int _element = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"element", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int element
    {
      get { return _element; }
      set { _element = value; }
    }
    /// <summary>
    /// The time members are 32-bit ints. If they hold epoch seconds they run out in 2038, and
    /// widening one to long with the same number stays wire-compatible for non-negative values.
    /// </summary>
    private int _gold1time = default(int);
    [ProtoMember(4, IsRequired = false, Name=@"gold1time", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int gold1time
    {
      get { return _gold1time; }
      set { _gold1time = value; }
    }
    private int _gold10time = default(int);
    [ProtoMember(5, IsRequired = false, Name=@"gold10time", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int gold10time
    {
      get { return _gold10time; }
      set { _gold10time = value; }
    }
    private int _tokentime = default(int);
    [ProtoMember(6, IsRequired = false, Name=@"tokentime", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int tokentime
    {
      get { return _tokentime; }
      set { _tokentime = value; }
    }
    private int _updatetime = default(int);
    [ProtoMember(7, IsRequired = false, Name=@"updatetime", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int updatetime
    {
      get { return _updatetime; }
      set { _updatetime = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"Mine_Request")]
  public class Mine_Request : IExtensible
  {
    public Mine_Request(){}

    private int _count1 = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"count1", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int count1
    {
      get { return _count1; }
      set { _count1 = value; }
    }
    private int _count2 = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"count2", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int count2
    {
      get { return _count2; }
      set { _count2 = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Twelve optional members; any that the sender leaves at 0 or "" are absent on the wire and read
  /// back as those defaults. New members must take numbers 13 and up so older peers keep decoding.
  /// </summary>
  [Serializable, ProtoContract(Name=@"SimpleRole")]
  public class SimpleRole : IExtensible
  {
    public SimpleRole(){}

    private int _uid = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private int _level = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    private int _figureidx = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"figureidx", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int figureidx
    {
      get { return _figureidx; }
      set { _figureidx = value; }
    }
    private string _rolename = "";
    [ProtoMember(4, IsRequired = false, Name=@"rolename", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string rolename
    {
      get { return _rolename; }
      set { _rolename = value; }
    }
    private int _toweridx = default(int);
    [ProtoMember(5, IsRequired = false, Name=@"toweridx", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int toweridx
    {
      get { return _toweridx; }
      set { _toweridx = value; }
    }
    private int _ftcapacity = default(int);
    [ProtoMember(6, IsRequired = false, Name=@"ftcapacity", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int ftcapacity
    {
      get { return _ftcapacity; }
      set { _ftcapacity = value; }
    }
    private int _getenergyts = default(int);
    [ProtoMember(7, IsRequired = false, Name=@"getenergyts", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int getenergyts
    {
      get { return _getenergyts; }
      set { _getenergyts = value; }
    }
    private int _avatar = default(int);
    [ProtoMember(8, IsRequired = false, Name=@"avatar", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int avatar
    {
      get { return _avatar; }
      set { _avatar = value; }
    }
    /// <summary>
    /// The property name holds an underscore and matches the contract Name, which only shows in
    /// schema output; renaming the C# property alone does not change the wire.
    /// </summary>
    private int _last_active_time = default(int);
    [ProtoMember(9, IsRequired = false, Name=@"last_active_time", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int last_active_time
    {
      get { return _last_active_time; }
      set { _last_active_time = value; }
    }
    private int _viplv = default(int);
    [ProtoMember(10, IsRequired = false, Name=@"viplv", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int viplv
    {
      get { return _viplv; }
      set { _viplv = value; }
    }
    private string _platform = "";
    [ProtoMember(11, IsRequired = false, Name=@"platform", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string platform
    {
      get { return _platform; }
      set { _platform = value; }
    }
    private string _username = "";
    [ProtoMember(12, IsRequired = false, Name=@"username", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string username
    {
      get { return _username; }
      set { _username = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"SimpleRole_List")]
  public class SimpleRole_List : IExtensible
  {
    public SimpleRole_List(){}

    private readonly List<SimpleRole> _list = new List<SimpleRole>();
    [ProtoMember(1, Name=@"list", DataFormat = DataFormat.Default)]
    public List<SimpleRole> list
    {
      get { return _list; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"ProGrd_Response")]
  public class ProGrd_Response : IExtensible
  {
    public ProGrd_Response(){}

    private int _templateidx = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"templateidx", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int templateidx
    {
      get { return _templateidx; }
      set { _templateidx = value; }
    }
    private int _highestidx = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"highestidx", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int highestidx
    {
      get { return _highestidx; }
      set { _highestidx = value; }
    }
    private int _score = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"score", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int score
    {
      get { return _score; }
      set { _score = value; }
    }
    private int _resetcount = default(int);
    [ProtoMember(4, IsRequired = false, Name=@"resetcount", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int resetcount
    {
      get { return _resetcount; }
      set { _resetcount = value; }
    }
    private int _buyreset = default(int);
    [ProtoMember(5, IsRequired = false, Name=@"buyreset", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int buyreset
    {
      get { return _buyreset; }
      set { _buyreset = value; }
    }
    private int _updatetime = default(int);
    [ProtoMember(6, IsRequired = false, Name=@"updatetime", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int updatetime
    {
      get { return _updatetime; }
      set { _updatetime = value; }
    }
    private int _sweeptime = default(int);
    [ProtoMember(7, IsRequired = false, Name=@"sweeptime", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int sweeptime
    {
      get { return _sweeptime; }
      set { _sweeptime = value; }
    }
    private int _type = default(int);
    [ProtoMember(8, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// my_hero_state and enemy_hero_state are separate repeated fields (9 and 10) of the same
    /// element type, so the side of each HeroHPInfo is known only from which list it arrived in.
    /// </summary>
    private readonly List<HeroHPInfo> _my_hero_state = new List<HeroHPInfo>();
    [ProtoMember(9, Name=@"my_hero_state", DataFormat = DataFormat.Default)]
    public List<HeroHPInfo> my_hero_state
    {
      get { return _my_hero_state; }
    }

    /// <summary>
    /// Field 10 needs two bytes for its tag on the wire, against one byte for fields 1 to 15 in
    /// general; that costs only one extra byte per element.
    /// </summary>
    private readonly List<HeroHPInfo> _enemy_hero_state = new List<HeroHPInfo>();
    [ProtoMember(10, Name=@"enemy_hero_state", DataFormat = DataFormat.Default)]
    public List<HeroHPInfo> enemy_hero_state
    {
      get { return _enemy_hero_state; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"ProGrd_Request")]
  public class ProGrd_Request : IExtensible
  {
    public ProGrd_Request(){}

    /// <summary>
    /// Field numbers here differ from ProGrd_Response: type is 1 here but 8 there, and templateidx
    /// is 2 here but 1 there. A response cannot be read as a request or the other way round.
    /// </summary>
    private int _type = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private int _templateidx = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"templateidx", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int templateidx
    {
      get { return _templateidx; }
      set { _templateidx = value; }
    }
    private int _result = default(int);
    /// <summary>
    /// result travels as a plain int with 0 as the unsent default, so whatever value means "no
    /// result" has to be 0 or the peer cannot tell it apart.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// Here the hero lists use field numbers 4 and 5, not the 9 and 10 of the response. Copying the
    /// attributes between the two classes without renumbering would break decoding.
    /// </summary>
    private readonly List<HeroHPInfo> _my_hero = new List<HeroHPInfo>();
    [ProtoMember(4, Name=@"my_hero", DataFormat = DataFormat.Default)]
    public List<HeroHPInfo> my_hero
    {
      get { return _my_hero; }
    }

    private readonly List<HeroHPInfo> _enemy_hero = new List<HeroHPInfo>();
    [ProtoMember(5, Name=@"enemy_hero", DataFormat = DataFormat.Default)]
    public List<HeroHPInfo> enemy_hero
    {
      get { return _enemy_hero; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"Ranking_Request")]
  public class Ranking_Request : IExtensible
  {
    public Ranking_Request(){}

    /// <summary>
    /// An unset requesttype reads as 0, so 0 is the type the server sees when the client leaves it
    /// out.
    /// </summary>
    private int _requesttype = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"requesttype", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int requesttype
    {
      get { return _requesttype; }
      set { _requesttype = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Single-member contract; an availablescore of 0 produces an empty message body, which still
  /// decodes to a valid instance.
  /// </summary>
  [Serializable, ProtoContract(Name=@"ProGrd_Availablescore")]
  public class ProGrd_Availablescore : IExtensible
  {
    public ProGrd_Availablescore(){}

    private int _availablescore = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"availablescore", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int availablescore
    {
      get { return _availablescore; }
      set { _availablescore = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
