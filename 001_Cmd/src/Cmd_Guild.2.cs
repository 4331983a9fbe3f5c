namespace Cmd
{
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
    private long _total_damage = default(long);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"total_damage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long total_damage
    {
      get { return _total_damage; }
      set { _total_damage = value; }
    }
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

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildConvFB_Request")]
  public class GuildConvFB_Request : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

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

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildLog_Response")]
  public class GuildLog_Response : global::ProtoBuf.IExtensible
  {
    private Cmd.GuildLog_Response.GUILDLOG_TYPE _type = Cmd.GuildLog_Response.GUILDLOG_TYPE._GUILDLOG_SIGNIN;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(Cmd.GuildLog_Response.GUILDLOG_TYPE._GUILDLOG_SIGNIN)]
    public Cmd.GuildLog_Response.GUILDLOG_TYPE type
    {
      get { return _type; }
      set { _type = value; }
    }
    private int _updatetime = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"updatetime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int updatetime
    {
      get { return _updatetime; }
      set { _updatetime = value; }
    }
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
      [global::ProtoBuf.ProtoEnum(Name=@"_GUILDLOG_SIGNIN", Value=1)]
      _GUILDLOG_SIGNIN = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"_GUILDLOG_CONTRIB", Value=2)]
      _GUILDLOG_CONTRIB = 2,
      [global::ProtoBuf.ProtoEnum(Name=@"_GUILDLOG_RECRUIT", Value=3)]
      _GUILDLOG_RECRUIT = 3,
      [global::ProtoBuf.ProtoEnum(Name=@"_GUILDLOG_CC", Value=4)]
      _GUILDLOG_CC = 4,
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

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildShop_Response")]
  public class GuildShop_Response : global::ProtoBuf.IExtensible
  {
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
