/*
 * Defines the item and equipment message types that are exchanged as protobuf-net contracts, each
 * a plain data holder with no logic of its own. Data flows one way: a caller fills the public
 * properties, and protobuf-net writes each non-default property under its ProtoMember tag.
 * Deserializing reverses this, and any field whose tag the class does not know is parked in the
 * per-instance extension object so that it survives a later re-serialize. Nesting is the only link
 * between types: ItemList_Response contains ItemData_Response records, which in turn contain
 * Eqiup_MagicValue pairs. StoreItemList_Request likewise wraps StoreItem_Request entries.
 */
namespace Cmd
{
  /// <summary>
  /// Declares no fields, so an instance with nothing in its extension object serializes to zero
  /// bytes. The ProtoContract name feeds schema naming, while the binary form depends only on tag
  /// numbers.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Card_Item_Request")]
  public class Card_Item_Request : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Null until protobuf-net meets a tag this class does not declare, or until GetExtensionObject
    /// is called with createIfMissing true; it then holds the raw bytes of those unknown fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit IExtensible implementation that delegates to Extensible.GetExtensionObject, which
    /// lazily creates the store through the ref field when asked to. The deserializer asks with
    /// true so it can save unknown fields. The serializer asks with false and writes back whatever
    /// was saved, so unknown data round-trips unchanged.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Four optional int32 fields under tags 1 to 4. Any of them left at 0 is absent from the wire.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ConsumeItem_Request")]
  public class ConsumeItem_Request : global::ProtoBuf.IExtensible
  {
    private int _itemidx = default(int);
    /// <summary>
    /// With tag 1 and TwosComplement, itemidx = 5 is written as key byte 0x08 ((1 &lt;&lt; 3) |
    /// varint wire type 0) followed by 0x05, two bytes in total.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"itemidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int itemidx
    {
      get { return _itemidx; }
      set { _itemidx = value; }
    }
    private int _itemnum = default(int);
    /// <summary>
    /// TwosComplement is a plain varint rather than ZigZag, so small positive counts stay short but
    /// a negative value is sign-extended to 64 bits. For example, itemnum = -1 costs ten bytes (FF
    /// FF FF FF FF FF FF FF FF 01) after the key 0x10.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"itemnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int itemnum
    {
      get { return _itemnum; }
      set { _itemnum = value; }
    }
    private int _templateidx = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"templateidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int templateidx
    {
      get { return _templateidx; }
      set { _templateidx = value; }
    }
    private int _heroid = default(int);
    /// <summary>
    /// Because of IsRequired = false and DefaultValue(0), heroid = 0 is skipped entirely on write,
    /// and reading a message without tag 4 also leaves 0. A receiver therefore cannot tell "sent as
    /// zero" from "not sent".
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"heroid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int heroid
    {
      get { return _heroid; }
      set { _heroid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A two-field pair carried only as list elements inside ItemData_Response tag 6. For example,
  /// type = 1 and value = 50 encode as 08 01 10 32, four bytes, before that outer list wraps them.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Eqiup_MagicValue")]
  public class Eqiup_MagicValue : global::ProtoBuf.IExtensible
  {
    private int _type = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private int _value = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int value
    {
      get { return _value; }
      set { _value = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields, so the tag numbers of other messages do not constrain it. Any field added
  /// later needs its own tag.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EquipBreak_Request")]
  public class EquipBreak_Request : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Holds one int32 under tag 1. templateidx = 0 yields an empty payload, identical to an unset
  /// instance.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EquipCreate_Request")]
  public class EquipCreate_Request : global::ProtoBuf.IExtensible
  {
    private int _templateidx = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"templateidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

  /// <summary>
  /// Tag numbers are scoped to each message. Here templateidx is tag 2, while in
  /// EquipCreate_Request it is tag 1. Renumbering either breaks peers that decode with the current
  /// tags, even though the property names stay the same.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EquipEvolve_Request")]
  public class EquipEvolve_Request : global::ProtoBuf.IExtensible
  {
    private int _itemidx = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"itemidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int itemidx
    {
      get { return _itemidx; }
      set { _itemidx = value; }
    }
    private int _templateidx = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"templateidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

  /// <summary>
  /// Holds three independent int32 fields under tags 1 to 3. Any of them at 0 is omitted, so a zero
  /// hole or index cannot be distinguished from an absent one on the receiving side.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EquipGem_Request")]
  public class EquipGem_Request : global::ProtoBuf.IExtensible
  {
    private int _equipidx = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"equipidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int equipidx
    {
      get { return _equipidx; }
      set { _equipidx = value; }
    }
    private int _holeid = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"holeid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int holeid
    {
      get { return _holeid; }
      set { _holeid = value; }
    }
    private int _gemidx = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"gemidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gemidx
    {
      get { return _gemidx; }
      set { _gemidx = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Combines two scalar fields with a repeated int list. The scalar fields follow the
  /// omit-when-zero rule; the list is written element by element.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EquipWash_Request")]
  public class EquipWash_Request : global::ProtoBuf.IExtensible
  {
    private int _type = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private int _itemidx = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"itemidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int itemidx
    {
      get { return _itemidx; }
      set { _itemidx = value; }
    }
    /// <summary>
    /// Readonly with a getter only: callers add to or clear the existing list instead of replacing
    /// it. Deserializing into an instance that already holds entries appends the decoded ones after
    /// them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _locks = new global::System.Collections.Generic.List<int>();
    /// <summary>
    /// Not marked packed, so each element gets its own key. For example, locks [2, 7] is written as
    /// 18 02 18 07. An empty list writes nothing, and duplicates and order are kept exactly as
    /// added.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"locks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> locks
    {
      get { return _locks; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ItemCombine_Request")]
  public class ItemCombine_Request : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A bool field with DataFormat.Default is a one-byte varint. true becomes 08 01, and false
    /// equals the declared default, so it is not written at all.
    /// </summary>
    private bool _combine_all = default(bool);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"combine_all", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool combine_all
    {
      get { return _combine_all; }
      set { _combine_all = value; }
    }
    /// <summary>
    /// combine_idx is tag 2 and is written whenever it is non-zero, independently of combine_all.
    /// Both can be present in one message.
    /// </summary>
    private int _combine_idx = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"combine_idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int combine_idx
    {
      get { return _combine_idx; }
      set { _combine_idx = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The richest record in this set, with eight scalar int32 fields and one repeated nested
  /// message. It is the element type of ItemList_Response.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ItemData_Response")]
  public class ItemData_Response : global::ProtoBuf.IExtensible
  {
    private int _itemidx = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"itemidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int itemidx
    {
      get { return _itemidx; }
      set { _itemidx = value; }
    }
    private int _templateidx = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"templateidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int templateidx
    {
      get { return _templateidx; }
      set { _templateidx = value; }
    }
    private int _herotid = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"herotid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int herotid
    {
      get { return _herotid; }
      set { _herotid = value; }
    }
    private int _itemnum = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"itemnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int itemnum
    {
      get { return _itemnum; }
      set { _itemnum = value; }
    }
    private int _level = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    /// <summary>
    /// A repeated embedded message under tag 6, written length-delimited per element. The pair type
    /// 1, value 50 becomes 32 04 08 01 10 32: key 0x32 ((6 &lt;&lt; 3) | 2), then length 4, then
    /// the inner bytes. Like the other getter-only lists, it is filled in place on deserialize.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Cmd.Eqiup_MagicValue> _list = new global::System.Collections.Generic.List<Cmd.Eqiup_MagicValue>();
    [global::ProtoBuf.ProtoMember(6, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Cmd.Eqiup_MagicValue> list
    {
      get { return _list; }
    }
    /// <summary>
    /// hole_1 to hole_3 are three separate scalar fields under tags 7, 8 and 9 rather than a
    /// repeated field, so each can be zero and therefore omitted on its own.
    /// </summary>
    private int _hole_1 = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"hole_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hole_1
    {
      get { return _hole_1; }
      set { _hole_1 = value; }
    }
    private int _hole_2 = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"hole_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hole_2
    {
      get { return _hole_2; }
      set { _hole_2 = value; }
    }
    private int _hole_3 = default(int);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"hole_3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hole_3
    {
      get { return _hole_3; }
      set { _hole_3 = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries one int32 under tag 1 and is otherwise identical in shape to EquipCreate_Request,
  /// which uses a different property name at the same tag.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ItemIdx_Request")]
  public class ItemIdx_Request : global::ProtoBuf.IExtensible
  {
    private int _itemidx = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"itemidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int itemidx
    {
      get { return _itemidx; }
      set { _itemidx = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ItemList_Response")]
  public class ItemList_Response : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Each ItemData_Response is written as its own length-delimited record under key 0x0A (tag 1).
    /// An empty list produces an empty message, and decoding appends records in wire order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::Cmd.ItemData_Response> _list = new global::System.Collections.Generic.List<global::Cmd.ItemData_Response>();
    [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Cmd.ItemData_Response> list
    {
      get { return _list; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields and serializes to zero bytes unless unknown fields were captured on an
  /// earlier read.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MakeEquip_Request")]
  public class MakeEquip_Request : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields, like MakeEquip_Request. The two are interchangeable on the wire and differ
  /// only in their contract name.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MakeGem_Request")]
  public class MakeGem_Request : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Three int32 fields under tags 1 to 3. Leaving onitem or downitem at 0 omits that field, so a
  /// receiver sees the same result as a sender that never set it.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WearItem_Request")]
  public class WearItem_Request : global::ProtoBuf.IExtensible
  {
    private int _heroidx = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"heroidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int heroidx
    {
      get { return _heroidx; }
      set { _heroidx = value; }
    }
    private int _onitem = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"onitem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int onitem
    {
      get { return _onitem; }
      set { _onitem = value; }
    }
    private int _downitem = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"downitem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int downitem
    {
      get { return _downitem; }
      set { _downitem = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Used both on its own and as the element type of StoreItemList_Request.item_list. Within that
  /// list, each entry carries its own templateidx and itemnum pair.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StoreItem_Request")]
  public class StoreItem_Request : global::ProtoBuf.IExtensible
  {
    private int _templateidx = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"templateidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int templateidx
    {
      get { return _templateidx; }
      set { _templateidx = value; }
    }
    private int _itemnum = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"itemnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StoreItemList_Request")]
  public class StoreItemList_Request : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Each entry is written as a length-delimited record under key 0x0A. For example, templateidx
    /// 3 with itemnum 0 becomes 0A 02 08 03, because the zero count is dropped from the inner
    /// message.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Cmd.StoreItem_Request> _item_list = new global::System.Collections.Generic.List<Cmd.StoreItem_Request>();
    [global::ProtoBuf.ProtoMember(1, Name=@"item_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Cmd.StoreItem_Request> item_list
    {
      get { return _item_list; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
