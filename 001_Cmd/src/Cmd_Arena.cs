/*
 * Declares protobuf-net contracts for arena, ranking, challenge and team messages, which ProtoBuf
 * maps to and from bytes by the tag number on each ProtoMember. Members are optional: integers and
 * the TeamType enum are varints with a zero default, strings are UTF-8 with an empty default, and
 * protobuf-net leaves out any value equal to its DefaultValue, so the reader falls back to the
 * field initializer. RankingList is the one contract here with a repeated field, nesting
 * RankingData messages, and GetTeam_Request and Team_Response share the TeamType enum, so its
 * numbering affects both. Classes with no declared members keep every received field in their
 * extension object and write it back when re-serialized.
 */
namespace Cmd
{
  /// <summary>
  /// The contract name is used for schema and type lookup only; an AllRanking_Request carrying no
  /// extension data serializes to zero bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AllRanking_Request")]
  public class AllRanking_Request : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AllRankingData")]
  public class AllRankingData : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Field 1 as a varint; a uid of 0 equals the DefaultValue and is never written, so the reader
    /// cannot tell it from a missing uid.
    /// </summary>
    private int _uid = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private int _ranking = default(int);
    /// <summary>
    /// ranking is field 2 with key byte 0x10; a ranking of 1 encodes as 10 01, and a ranking of 0
    /// is not written at all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ranking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ranking
    {
      get { return _ranking; }
      set { _ranking = value; }
    }
    private int _num = default(int);
    /// <summary>
    /// num at tag 3 uses key byte 0x18; values up to 127 fit in one byte after the key, so num 127
    /// is 18 7F while num 128 is 18 80 01.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }
    /// <summary>
    /// An empty rolename matches the DefaultValue and is skipped; a non-empty one goes out as key
    /// 0x22 (field 4, wire type 2), a length varint and the UTF-8 bytes, so the name abc becomes 22
    /// 03 61 62 63.
    /// </summary>
    private string _rolename = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rolename", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string rolename
    {
      get { return _rolename; }
      set { _rolename = value; }
    }
    /// <summary>
    /// Besides the four declared tags, any other field an incoming AllRankingData carries is kept
    /// here, so it is not lost when this object is serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AllRankingList")]
  public class AllRankingList : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Member-less response contracts such as this one still round-trip whatever they receive,
  /// because unknown fields are kept in the extension object and written back on serialization.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArenaAward_Response")]
  public class ArenaAward_Response : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArenaEnter_Request")]
  public class ArenaEnter_Request : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArenaEnter_Response")]
  public class ArenaEnter_Response : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArenaInfo")]
  public class ArenaInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// ArenaInfo's group and score are independent optional varints at tags 1 and 2; group 2 with
    /// score 0 encodes as just 08 02.
    /// </summary>
    private int _group = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"group", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int group
    {
      get { return _group; }
      set { _group = value; }
    }
    /// <summary>
    /// score is tag 2 in ArenaInfo but tag 1 in ArenaRole, so the bytes are not interchangeable
    /// between the two contracts: 08 05 decodes as score 5 in ArenaRole and as group 5 in
    /// ArenaInfo.
    /// </summary>
    private int _score = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int score
    {
      get { return _score; }
      set { _score = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArenaPlayerData")]
  public class ArenaPlayerData : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArenaRank_Data")]
  public class ArenaRank_Data : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArenaRank_List")]
  public class ArenaRank_List : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArenaReport_Data")]
  public class ArenaReport_Data : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArenaReport_List")]
  public class ArenaReport_List : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArenaResult_Request")]
  public class ArenaResult_Request : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArenaResult_Response")]
  public class ArenaResult_Response : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArenaRole")]
  public class ArenaRole : global::ProtoBuf.IExtensible
  {
    private int _score = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int score
    {
      get { return _score; }
      set { _score = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArenaRole_List")]
  public class ArenaRole_List : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArenaRule_Response")]
  public class ArenaRule_Response : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RankingData")]
  public class RankingData : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// RankingData orders its fields differently from AllRankingData: ranking is tag 1 here and tag
    /// 2 there, so each message must be decoded with its own contract.
    /// </summary>
    private int _ranking = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ranking", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ranking
    {
      get { return _ranking; }
      set { _ranking = value; }
    }
    /// <summary>
    /// rolename at tag 2 uses key byte 0x12 with a length prefix; a RankingData with ranking 3 and
    /// rolename abc encodes as 08 03 12 03 61 62 63.
    /// </summary>
    private string _rolename = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rolename", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string rolename
    {
      get { return _rolename; }
      set { _rolename = value; }
    }
    /// <summary>
    /// templateidx defaults to 0 like the other ints, so a zero index is never sent and reads back
    /// as 0.
    /// </summary>
    private int _templateidx = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"templateidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int templateidx
    {
      get { return _templateidx; }
      set { _templateidx = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RankingList")]
  public class RankingList : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Readonly and created with the instance, so list is never null; protobuf-net fills it through
    /// the getter by adding items, which means deserializing into an instance that already holds
    /// entries appends to them rather than replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Cmd.RankingData> _list = new global::System.Collections.Generic.List<Cmd.RankingData>();
    /// <summary>
    /// Repeated field 1 with no DefaultValue: each RankingData is written as its own record of key
    /// byte 0x0A, a length and the nested message bytes, so two entries give two records in list
    /// order, and an empty list writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Cmd.RankingData> list
    {
      get { return _list; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Challenge_list")]
  public class Challenge_list : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChallengeData")]
  public partial class ChallengeData : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// ChallengeData is declared partial, so another declaration of the class may add members; any
    /// ProtoMember added there must take a tag other than 1, which rolename holds.
    /// </summary>
    private string _rolename = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rolename", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string rolename
    {
      get { return _rolename; }
      set { _rolename = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChallengeLock_Request")]
  public class ChallengeLock_Request : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChallengeTeam_list")]
  public class ChallengeTeam_list : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FightResult_Request")]
  public class FightResult_Request : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// chgeid, result and wincount are independent optional varints at tags 1 to 3; only the
    /// non-zero ones appear in the output, so chgeid 4 with result 0 and wincount 2 encodes as 08
    /// 04 18 02.
    /// </summary>
    private int _chgeid = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"chgeid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int chgeid
    {
      get { return _chgeid; }
      set { _chgeid = value; }
    }
    /// <summary>
    /// result is only an int on the wire; this contract gives its values no meaning, and a result
    /// of 0 is never written, so the reader cannot tell it from a missing result.
    /// </summary>
    private int _result = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    private int _wincount = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"wincount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int wincount
    {
      get { return _wincount; }
      set { _wincount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ATeamData_list")]
  public class ATeamData_list : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KTeamData_list")]
  public class KTeamData_list : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Team_Response")]
  public class Team_Response : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The four sit_ fields are separate tags 1 to 4 rather than one repeated field, so each slot
    /// keeps its position even when another is zero and skipped: sit_1 = 0 with sit_2 = 7 encodes
    /// as 10 07 only, and the reader leaves sit_1 at 0.
    /// </summary>
    private int _sit_1 = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sit_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int sit_1
    {
      get { return _sit_1; }
      set { _sit_1 = value; }
    }
    private int _sit_2 = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sit_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int sit_2
    {
      get { return _sit_2; }
      set { _sit_2 = value; }
    }
    private int _sit_3 = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sit_3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int sit_3
    {
      get { return _sit_3; }
      set { _sit_3 = value; }
    }
    private int _sit_4 = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"sit_4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int sit_4
    {
      get { return _sit_4; }
      set { _sit_4 = value; }
    }
    /// <summary>
    /// _type starts at NormalPrama, the 0 value also named in DefaultValue, so that type is left
    /// off the wire; SkyLadderPrama goes out as 28 03, where 0x28 is field 5 with wire type 0,
    /// because the enum is written as its int value in a varint.
    /// </summary>
    private Cmd.TeamType _type = Cmd.TeamType.NormalPrama;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(Cmd.TeamType.NormalPrama)]
    public Cmd.TeamType type
    {
      get { return _type; }
      set { _type = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TeamData")]
  public class TeamData : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Wire values 0 to 3, then the client's team kinds, as GetTeam_Request's Read and Write map them.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"TeamType")]
  public enum TeamType
  {
    /// <summary>
    /// Each ProtoEnum Value is the number written on the wire and matches the constant beside it;
    /// renumbering a member makes previously encoded TeamType values decode to a different member.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"NormalPrama", Value=0)]
    NormalPrama = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"OriginPrama", Value=1)]
    OriginPrama = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"CampPrama", Value=2)]
    CampPrama = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"SkyLadderPrama", Value=3)]
    SkyLadderPrama = 3,
    /// <summary>
    /// The numbers run without gaps from 0 to 10, so any decoded TeamType in that range maps to a
    /// named member.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"TT_ALL", Value=4)]
    TT_ALL = 4,
    [global::ProtoBuf.ProtoEnum(Name=@"TEAM_FRIEND", Value=5)]
    TEAM_FRIEND = 5,
    [global::ProtoBuf.ProtoEnum(Name=@"REPETION", Value=6)]
    REPETION = 6,
    [global::ProtoBuf.ProtoEnum(Name=@"TYPE_FIGHT", Value=7)]
    TYPE_FIGHT = 7,
    [global::ProtoBuf.ProtoEnum(Name=@"YUANZHENG_TEAM", Value=8)]
    YUANZHENG_TEAM = 8,
    [global::ProtoBuf.ProtoEnum(Name=@"PVP_TEAM", Value=9)]
    PVP_TEAM = 9,
    /// <summary>
    /// A new member takes the next unused number, 11 here, in both its ProtoEnum Value and its
    /// constant, so existing encoded values keep their meaning.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"SIEGE_ATTACKER_TEAM", Value=10)]
    SIEGE_ATTACKER_TEAM = 10
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetTeam_Request")]
  public class GetTeam_Request : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// uid and type are independent optional fields; a request for uid 5 with the default
    /// NormalPrama type encodes as just 08 05.
    /// </summary>
    private int _uid = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    /// <summary>
    /// Uses the same NormalPrama default as Team_Response, so both contracts leave NormalPrama off
    /// the wire and read its absence as NormalPrama.
    /// </summary>
    private Cmd.TeamType _type = Cmd.TeamType.NormalPrama;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(Cmd.TeamType.NormalPrama)]
    public Cmd.TeamType type
    {
      get { return _type; }
      set { _type = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// KillAction declares no members, so a decoded KillAction holds all received fields as extension
  /// data only.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KillAction")]
  public class KillAction : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// No members are declared here either, so every field of a received KillAction_List is held in
  /// the extension object and written back unchanged when the instance is serialized again.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KillAction_List")]
  public class KillAction_List : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
