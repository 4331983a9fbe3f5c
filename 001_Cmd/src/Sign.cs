/*
 * Defines protobuf-net message contracts in the Cmd namespace that are exchanged as plain data
 * objects. Each class pairs private backing fields with public properties tagged by ProtoMember
 * numbers, and the serializer reads and writes those numbers rather than the property names. The
 * list types (DailyTask, SignList, ActivitySimpleList, BusinessDataList, BossRoleList) nest other
 * contracts from here as repeated length-delimited fields, so one Serializer call on the outer
 * object encodes the whole tree. No class holds logic or shared state, and each keeps its own
 * unknown-field buffer through IExtensible, so fields it does not declare survive a
 * read-then-write round trip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace Cmd
{
    
  /// <summary>
  /// Holds two integers, taskidx and state, and is used as the element type of DailyTask.list. Both
  /// are optional with a default of 0, so protobuf-net writes nothing for a zero value, and a
  /// receiver cannot tell a sent 0 from an absent field.
  /// </summary>
  [ProtoContract(Name=@"TaskState")]
  [global::System.Serializable]
    public class TaskState : IExtensible
  {
    public TaskState() {}
    
    private int _taskidx = default(int);
    /// <summary>
    /// Tag 1 with the varint wire type gives key byte (1 &lt;&lt; 3) | 0 = 0x08, so taskidx = 5
    /// encodes as 08 05. TwosComplement means a plain varint, so a negative value such as -1 costs
    /// ten bytes instead of the one byte a zigzag encoding would use.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"taskidx", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int taskidx
    {
      get { return _taskidx; }
      set { _taskidx = value; }
    }
    private int _state = default(int);
    /// <summary>
    /// Tag 2 keys as 0x10. State 0 is skipped entirely because it equals the DefaultValue, so an
    /// all-zero TaskState serializes to zero bytes.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name=@"state", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int state
    {
      get { return _state; }
      set { _state = value; }
    }
    /// <summary>
    /// Lazily created buffer for fields whose tags this class does not declare. It stays null until
    /// the serializer or a caller requests it with createIfMissing true, and it lets unrecognized
    /// data be written back out unchanged.
    /// </summary>
    private IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, so it is reachable only through an IExtensible reference.
    /// The ref argument lets Extensible.GetExtensionObject create the buffer and store it in this
    /// instance's field on first use.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); } 
  }
  
  /// <summary>
  /// Carries count, total and reset as independent optional integers plus a repeated list of
  /// TaskState entries. Nothing here ties count to total or to list.Count, so any consistency
  /// between them is up to the code that fills the message.
  /// </summary>
  [ProtoContract(Name=@"DailyTask")]
  [global::System.Serializable]
    public class DailyTask : IExtensible
  {
    public DailyTask() {}
    
    private int _count = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"count", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int count
    {
      get { return _count; }
      set { _count = value; }
    }
    private int _total = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"total", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int total
    {
      get { return _total; }
      set { _total = value; }
    }
    private int _reset = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"reset", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int reset
    {
      get { return _reset; }
      set { _reset = value; }
    }
    /// <summary>
    /// Read-only reference with no setter: protobuf-net fills it by calling Add, so deserializing
    /// into an existing instance appends to entries already present rather than replacing them.
    /// Each TaskState is written as its own tag-4 record, key (4 &lt;&lt; 3) | 2 = 0x22, followed
    /// by a length prefix, and order is preserved. An empty list writes nothing; empty it with
    /// Clear() because it cannot be set to null.
    /// </summary>
    private readonly List<global::Cmd.TaskState> _list = new List<global::Cmd.TaskState>();
    [ProtoMember(4, Name=@"list", DataFormat = DataFormat.Default)]
    public List<global::Cmd.TaskState> list
    {
      get { return _list; }
    }
  
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); } 
  }
  
  /// <summary>
  /// Three optional integers, templateidx, state and total, carried as elements of SignList.list.
  /// The class does no validation, so negative or out-of-range values pass through as sent.
  /// </summary>
  [ProtoContract(Name=@"Sign")]
  [global::System.Serializable]
    public class Sign : IExtensible
  {
    public Sign() {}
    
    private int _templateidx = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"templateidx", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int templateidx
    {
      get { return _templateidx; }
      set { _templateidx = value; }
    }
    private int _state = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"state", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int state
    {
      get { return _state; }
      set { _state = value; }
    }
    private int _total = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"total", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int total
    {
      get { return _total; }
      set { _total = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); } 
  }
  
  /// <summary>
  /// Wraps a repeated Sign field with two scalar integers, index and refreshtime. index is an
  /// ordinary int that is not checked against list.Count, so any code that uses it to pick an
  /// element needs its own bounds check.
  /// </summary>
  [ProtoContract(Name=@"SignList")]
  [global::System.Serializable]
    public class SignList : IExtensible
  {
    public SignList() {}
    
    private readonly List<global::Cmd.Sign> _list = new List<global::Cmd.Sign>();
    /// <summary>
    /// Tag 1 with the length-delimited wire type gives key 0x0A before each Sign entry. As with the
    /// other getter-only lists here, deserializing repeatedly into the same object keeps growing
    /// the list.
    /// </summary>
    [ProtoMember(1, Name=@"list", DataFormat = DataFormat.Default)]
    public List<global::Cmd.Sign> list
    {
      get { return _list; }
    }
  
    private int _index = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"index", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int index
    {
      get { return _index; }
      set { _index = value; }
    }
    private int _refreshtime = default(int);
    /// <summary>
    /// As a 32-bit signed int this holds at most 2,147,483,647, and 0 is omitted on the wire like
    /// the other defaults.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name=@"refreshtime", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int refreshtime
    {
      get { return _refreshtime; }
      set { _refreshtime = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); } 
  }
  
  /// <summary>
  /// Pairs an integer templateidx with a title string and is used as the element type of
  /// ActivitySimpleList.
  /// </summary>
  [ProtoContract(Name=@"ActivitySimple")]
  [global::System.Serializable]
    public class ActivitySimple : IExtensible
  {
    public ActivitySimple() {}
    
    private int _templateidx = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"templateidx", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int templateidx
    {
      get { return _templateidx; }
      set { _templateidx = value; }
    }
    /// <summary>
    /// Starts as the empty string rather than null, matching the DefaultValue, so an unset title is
    /// omitted on the wire and reads back as "". A non-empty title is written as key 0x12, a
    /// byte-length varint, then its UTF-8 bytes; "abc" becomes 12 03 61 62 63.
    /// </summary>
    private string _title = "";
    [ProtoMember(2, IsRequired = false, Name=@"title", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string title
    {
      get { return _title; }
      set { _title = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); } 
  }
  
  /// <summary>
  /// Single repeated field of ActivitySimple. With no elements the whole message serializes to zero
  /// bytes, which the receiver still reads as a valid, empty ActivitySimpleList.
  /// </summary>
  [ProtoContract(Name=@"ActivitySimpleList")]
  [global::System.Serializable]
    public class ActivitySimpleList : IExtensible
  {
    public ActivitySimpleList() {}
    
    private readonly List<global::Cmd.ActivitySimple> _list = new List<global::Cmd.ActivitySimple>();
    [ProtoMember(1, Name=@"list", DataFormat = DataFormat.Default)]
    public List<global::Cmd.ActivitySimple> list
    {
      get { return _list; }
    }
  
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); } 
  }
  
  /// <summary>
  /// Uses the same templateidx at tag 1 as the other contracts here, followed by two optional
  /// strings, mtext and rtext, at tags 2 and 3. Both default to "" and are skipped when empty.
  /// </summary>
  [ProtoContract(Name=@"ActivityInfo")]
  [global::System.Serializable]
    public class ActivityInfo : IExtensible
  {
    public ActivityInfo() {}
    
    private int _templateidx = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"templateidx", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int templateidx
    {
      get { return _templateidx; }
      set { _templateidx = value; }
    }
    private string _mtext = "";
    [ProtoMember(2, IsRequired = false, Name=@"mtext", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string mtext
    {
      get { return _mtext; }
      set { _mtext = value; }
    }
    private string _rtext = "";
    [ProtoMember(3, IsRequired = false, Name=@"rtext", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string rtext
    {
      get { return _rtext; }
      set { _rtext = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); } 
  }
  
  /// <summary>
  /// Three optional integers, templateidx, buycount and buytime, used as the element type of
  /// BusinessDataList.
  /// </summary>
  [ProtoContract(Name=@"BusinessData_Response")]
  [global::System.Serializable]
    public class BusinessData_Response : IExtensible
  {
    public BusinessData_Response() {}
    
    private int _templateidx = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"templateidx", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int templateidx
    {
      get { return _templateidx; }
      set { _templateidx = value; }
    }
    private int _buycount = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"buycount", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int buycount
    {
      get { return _buycount; }
      set { _buycount = value; }
    }
    private int _buytime = default(int);
    /// <summary>
    /// As a 32-bit signed int, buytime cannot hold a value beyond 2,147,483,647, whatever unit the
    /// sender uses.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name=@"buytime", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int buytime
    {
      get { return _buytime; }
      set { _buytime = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); } 
  }
  
  /// <summary>
  /// Repeated BusinessData_Response under tag 1. Elements keep their order, and entries sharing a
  /// templateidx are kept as separate items because a List does no key checks.
  /// </summary>
  [ProtoContract(Name=@"BusinessDataList")]
  [global::System.Serializable]
    public class BusinessDataList : IExtensible
  {
    public BusinessDataList() {}
    
    private readonly List<global::Cmd.BusinessData_Response> _list = new List<global::Cmd.BusinessData_Response>();
    [ProtoMember(1, Name=@"list", DataFormat = DataFormat.Default)]
    public List<global::Cmd.BusinessData_Response> list
    {
      get { return _list; }
    }
  
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); } 
  }
  
  /// <summary>
  /// Seven optional integers at tags 1 to 7, each independent. The class does not enforce relations
  /// such as currenthp staying within defaulthp or starttime preceding endtime.
  /// </summary>
  [ProtoContract(Name=@"WorldBossInfo")]
  [global::System.Serializable]
    public class WorldBossInfo : IExtensible
  {
    public WorldBossInfo() {}
    
    private int _templateidx = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"templateidx", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int templateidx
    {
      get { return _templateidx; }
      set { _templateidx = value; }
    }
    private int _toweridx = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"toweridx", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int toweridx
    {
      get { return _toweridx; }
      set { _toweridx = value; }
    }
    private int _starttime = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"starttime", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int starttime
    {
      get { return _starttime; }
      set { _starttime = value; }
    }
    private int _endtime = default(int);
    [ProtoMember(4, IsRequired = false, Name=@"endtime", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int endtime
    {
      get { return _endtime; }
      set { _endtime = value; }
    }
    private int _defaulthp = default(int);
    [ProtoMember(5, IsRequired = false, Name=@"defaulthp", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int defaulthp
    {
      get { return _defaulthp; }
      set { _defaulthp = value; }
    }
    private int _currenthp = default(int);
    /// <summary>
    /// currenthp = 0 looks the same on the wire as a missing field, since both read back as 0.
    /// </summary>
    [ProtoMember(6, IsRequired = false, Name=@"currenthp", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int currenthp
    {
      get { return _currenthp; }
      set { _currenthp = value; }
    }
    private int _currentlv = default(int);
    [ProtoMember(7, IsRequired = false, Name=@"currentlv", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int currentlv
    {
      get { return _currentlv; }
      set { _currentlv = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); } 
  }
  
  /// <summary>
  /// Two integers, templateidx and totaldamage, at tags 1 and 2. totaldamage is a 32-bit int, so a
  /// damage sum beyond 2,147,483,647 cannot be represented here.
  /// </summary>
  [ProtoContract(Name=@"BossResult_Request")]
  [global::System.Serializable]
    public class BossResult_Request : IExtensible
  {
    public BossResult_Request() {}
    
    private int _templateidx = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"templateidx", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int templateidx
    {
      get { return _templateidx; }
      set { _templateidx = value; }
    }
    private int _totaldamage = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"totaldamage", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int totaldamage
    {
      get { return _totaldamage; }
      set { _totaldamage = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); } 
  }
  
  /// <summary>
  /// Five optional fields, four integers and one string, rolename at tag 4. It is the element type
  /// of BossRoleList.
  /// </summary>
  [ProtoContract(Name=@"BossRole")]
  [global::System.Serializable]
    public class BossRole : IExtensible
  {
    public BossRole() {}
    
    private int _index = default(int);
    /// <summary>
    /// index is just another int field; these classes enforce no ordering or uniqueness of it
    /// across BossRoleList.list.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"index", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int index
    {
      get { return _index; }
      set { _index = value; }
    }
    private int _uid = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"uid", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private int _totaldamage = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"totaldamage", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int totaldamage
    {
      get { return _totaldamage; }
      set { _totaldamage = value; }
    }
    private string _rolename = "";
    [ProtoMember(4, IsRequired = false, Name=@"rolename", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string rolename
    {
      get { return _rolename; }
      set { _rolename = value; }
    }
    private int _avatar = default(int);
    [ProtoMember(5, IsRequired = false, Name=@"avatar", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int avatar
    {
      get { return _avatar; }
      set { _avatar = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); } 
  }
  
  /// <summary>
  /// Repeated BossRole under tag 1. Entries arrive in the order they were written, so any ranking
  /// is whatever order the sender used.
  /// </summary>
  [ProtoContract(Name=@"BossRoleList")]
  [global::System.Serializable]
    public class BossRoleList : IExtensible
  {
    public BossRoleList() {}
    
    private readonly List<global::Cmd.BossRole> _list = new List<global::Cmd.BossRole>();
    [ProtoMember(1, Name=@"list", DataFormat = DataFormat.Default)]
    public List<global::Cmd.BossRole> list
    {
      get { return _list; }
    }
  
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); } 
  }
  
  /// <summary>
  /// Carries only templateidx at tag 1. When templateidx is 0 the encoded message is empty, which
  /// still deserializes to a valid TemplateIdx_Request with templateidx 0.
  /// </summary>
  [ProtoContract(Name=@"TemplateIdx_Request")]
  [global::System.Serializable]
    public class TemplateIdx_Request : IExtensible
  {
    public TemplateIdx_Request() {}
    
    private int _templateidx = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"templateidx", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int templateidx
    {
      get { return _templateidx; }
      set { _templateidx = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); } 
  }
  
  /// <summary>
  /// Three optional integers, count, totaldamage and timestamp, with no nested lists; each zero
  /// value is left off the wire.
  /// </summary>
  [ProtoContract(Name=@"WorldBossRole")]
  [global::System.Serializable]
    public class WorldBossRole : IExtensible
  {
    public WorldBossRole() {}
    
    private int _count = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"count", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int count
    {
      get { return _count; }
      set { _count = value; }
    }
    private int _totaldamage = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"totaldamage", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int totaldamage
    {
      get { return _totaldamage; }
      set { _totaldamage = value; }
    }
    private int _timestamp = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"timestamp", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int timestamp
    {
      get { return _timestamp; }
      set { _timestamp = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); } 
  }
  
  /// <summary>
  /// Groups three nested enums with eight fields. The fields init_type, compare_type and cal_type
  /// are declared as int rather than as these enums, so the serializer never checks them against
  /// the enum members and any integer round-trips unchanged.
  /// </summary>
  [ProtoContract(Name=@"NewActivityCondition")]
  [global::System.Serializable]
    public class NewActivityCondition : IExtensible
  {
    public NewActivityCondition() {}

    /// <summary>
    /// Each member's wire number is fixed by the Value in its ProtoEnum. Renumbering a member would
    /// change what a stored int means to the other side.
    /// </summary>
    [ProtoContract(Name=@"INIT_TYPE")]
    public enum INIT_TYPE
    {
            
      [ProtoEnum(Name=@"CONST_VAL", Value=0)]
      CONST_VAL = 0,
            
      [ProtoEnum(Name=@"DEFAULT_VAL", Value=1)]
      DEFAULT_VAL = 1
    }
  
    /// <summary>
    /// Six members numbered 0 to 5. compare_type stores only the number, so cast it with
    /// (COMPARE_TYPE)compare_type and handle values outside 0 to 5, which the int field accepts.
    /// </summary>
    [ProtoContract(Name=@"COMPARE_TYPE")]
    public enum COMPARE_TYPE
    {
            
      [ProtoEnum(Name=@"GE", Value=0)]
      GE = 0,
            
      [ProtoEnum(Name=@"GT", Value=1)]
      GT = 1,
            
      [ProtoEnum(Name=@"LE", Value=2)]
      LE = 2,
            
      [ProtoEnum(Name=@"LT", Value=3)]
      LT = 3,
            
      [ProtoEnum(Name=@"EQ", Value=4)]
      EQ = 4,
            
      [ProtoEnum(Name=@"NE", Value=5)]
      NE = 5
    }
  
    /// <summary>
    /// Four members numbered 0 to 3. cal_type defaults to 0, the value of ADD, so an omitted
    /// cal_type reads back as ADD once cast.
    /// </summary>
    [ProtoContract(Name=@"CAL_TYPE")]
    public enum CAL_TYPE
    {
            
      [ProtoEnum(Name=@"ADD", Value=0)]
      ADD = 0,
            
      [ProtoEnum(Name=@"INC", Value=1)]
      INC = 1,
            
      [ProtoEnum(Name=@"SUB", Value=2)]
      SUB = 2,
            
      [ProtoEnum(Name=@"DEC", Value=3)]
      DEC = 3
    }
  
    private int _type = default(int);
    /// <summary>
    /// type is a plain int with no enum attached to it here.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private readonly List<int> _target = new List<int>();
    /// <summary>
    /// Repeated int at tag 2 without IsPacked, so each element is written with its own key 0x10 and
    /// varint; target = [3, 7] encodes as 10 03 10 07. The list is getter-only, so fill it with Add
    /// or AddRange.
    /// </summary>
    [ProtoMember(2, Name=@"target", DataFormat = DataFormat.TwosComplement)]
    public List<int> target
    {
      get { return _target; }
    }
  
    private int _init_type = default(int);
    /// <summary>
    /// An omitted or 0 value reads as CONST_VAL when cast to INIT_TYPE, since that member has value
    /// 0.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name=@"init_type", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int init_type
    {
      get { return _init_type; }
      set { _init_type = value; }
    }
    private int _init_value = default(int);
    [ProtoMember(4, IsRequired = false, Name=@"init_value", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int init_value
    {
      get { return _init_value; }
      set { _init_value = value; }
    }
    private int _finish_value = default(int);
    [ProtoMember(5, IsRequired = false, Name=@"finish_value", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int finish_value
    {
      get { return _finish_value; }
      set { _finish_value = value; }
    }
    private int _compare_type = default(int);
    /// <summary>
    /// The default 0 casts to GE, so a condition whose compare_type was never set reads back as GE
    /// wherever the cast is made.
    /// </summary>
    [ProtoMember(6, IsRequired = false, Name=@"compare_type", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int compare_type
    {
      get { return _compare_type; }
      set { _compare_type = value; }
    }
    private int _cal_type = default(int);
    [ProtoMember(7, IsRequired = false, Name=@"cal_type", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int cal_type
    {
      get { return _cal_type; }
      set { _cal_type = value; }
    }
    private int _count = default(int);
    [ProtoMember(8, IsRequired = false, Name=@"count", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int count
    {
      get { return _count; }
      set { _count = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); } 
  }
  
  /// <summary>
  /// Two optional integers, item_idx and item_num, at tags 1 and 2. A reward with item_num 0
  /// serializes without tag 2 and reads back with item_num 0.
  /// </summary>
  [ProtoContract(Name=@"NewActivityReward")]
  [global::System.Serializable]
    public class NewActivityReward : IExtensible
  {
    public NewActivityReward() {}
    
    private int _item_idx = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"item_idx", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int item_idx
    {
      get { return _item_idx; }
      set { _item_idx = value; }
    }
    private int _item_num = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"item_num", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int item_num
    {
      get { return _item_num; }
      set { _item_num = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); } 
  }
  
}
