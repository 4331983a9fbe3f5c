/*
 * Declares protobuf-net contracts for two shop payloads. AshopData holds a list of AshopItem plus
 * two int counters, and MshopData holds an int followed by a list of MshopItem, each item carrying
 * four ints. Every class keeps unknown tags in its own extension store, and each list is created
 * with its owner and filled in place.
 */
namespace Cmd
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AshopData")]
  public class AshopData : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The list is field 1 here but field 2 in MshopData. Each tag must stay as it is for existing
    /// data to keep decoding. The list is never null, and entries read from a message are appended
    /// in order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Cmd.AshopItem> _list = new global::System.Collections.Generic.List<Cmd.AshopItem>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Cmd.AshopItem> list
    {
      get { return _list; }
    }
    /// <summary>
    /// Both counters are varint ints with default 0. A zero count is not written, so 0 and absent
    /// read back alike, and a negative count costs ten bytes.
    /// </summary>
    private int _guild_upcount = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guild_upcount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int guild_upcount
    {
      get { return _guild_upcount; }
      set { _guild_upcount = value; }
    }
    private int _expedition_upcount = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"expedition_upcount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int expedition_upcount
    {
      get { return _expedition_upcount; }
      set { _expedition_upcount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AshopItem")]
  public class AshopItem : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// An AshopItem carries only shoptid. An item with shoptid 0 still appears in AshopData.list,
    /// as a zero-length sub-message: header 10 followed by length 0.
    /// </summary>
    private int _shoptid = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"shoptid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int shoptid
    {
      get { return _shoptid; }
      set { _shoptid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has no named members. A variable of this enum can still hold any int value and defaults to 0.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"AShopType")]
  public enum AShopType
  {
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MshopData")]
  public class MshopData : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// autoupts is tag 1, ahead of the list at tag 2. It is written only when nonzero.
    /// </summary>
    private int _autoupts = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"autoupts", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int autoupts
    {
      get { return _autoupts; }
      set { _autoupts = value; }
    }
    /// <summary>
    /// Each MshopItem is written as its own tag-2 sub-message in list order. An empty list writes
    /// nothing and reads back as empty.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Cmd.MshopItem> _list = new global::System.Collections.Generic.List<Cmd.MshopItem>();
    [global::ProtoBuf.ProtoMember(2, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Cmd.MshopItem> list
    {
      get { return _list; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MshopItem")]
  public class MshopItem : global::ProtoBuf.IExtensible
  {
    private int _shoptid = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"shoptid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int shoptid
    {
      get { return _shoptid; }
      set { _shoptid = value; }
    }
    /// <summary>
    /// shoptid, itemtid and num are independent varints under tags 1 to 3, and each is left out
    /// when 0.
    /// </summary>
    private int _itemtid = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"itemtid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int itemtid
    {
      get { return _itemtid; }
      set { _itemtid = value; }
    }
    private int _num = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }
    /// <summary>
    /// isbuy is an int, not a bool. Any value round-trips, and only 0 is left out when writing.
    /// </summary>
    private int _isbuy = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"isbuy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int isbuy
    {
      get { return _isbuy; }
      set { _isbuy = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
