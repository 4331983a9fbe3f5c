/*
 * Defines protobuf-net message contracts that the library's serializer turns into Protocol Buffers
 * bytes and reads back; the classes themselves only hold values. Scalar fields have getters and
 * setters. Repeated fields are read-only lists that the serializer fills by appending. Each class
 * keeps an extension buffer, so fields it does not declare survive a read and a later write.
 * Balance_Reponse nests Server entries, so one message carries many servers, while the other
 * contracts carry flat values or none at all.
 */
namespace Cmd
{
  /// <summary>
  /// Only the ProtoMember tag numbers go on the wire, and the Name strings just label the contract.
  /// A member can be renamed without breaking anything, but changing a tag number breaks decoding
  /// of bytes written with the old number.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Balance_Reponse")]
  public class Balance_Reponse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The list is created once and never replaced, and deserializing appends each incoming Server
    /// to it. Merging bytes into an instance that already holds entries keeps the old ones and adds
    /// the new, duplicates included. An empty list writes no bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::Cmd.Balance_Reponse.Server> _servers = new global::System.Collections.Generic.List<global::Cmd.Balance_Reponse.Server>();
    [global::ProtoBuf.ProtoMember(1, Name=@"servers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::Cmd.Balance_Reponse.Server> servers
    {
      get { return _servers; }
    }
    /// <summary>
    /// Holds fields whose tags this class does not declare. GetExtensionObject creates the buffer
    /// only when createIfMissing is true, so an instance that never saw unknown data carries none.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Server")]
    public class Server : global::ProtoBuf.IExtensible
    {
      private int _sid = default(int);
      /// <summary>
      /// TwosComplement writes the int as a plain varint. For example, sid = 150 becomes key byte
      /// 0x08 (tag 1, wire type 0) followed by 0x96 0x01. Any negative value takes ten bytes
      /// because it is sign-extended to 64 bits.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int sid
      {
        get { return _sid; }
        set { _sid = value; }
      }
      private string _name = "";
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string name
      {
        get { return _name; }
        set { _name = value; }
      }
      private int _state = default(int);
      /// <summary>
      /// With IsRequired false and a DefaultValue of 0, a state of 0 is not written. A reader
      /// therefore cannot tell an explicit 0 from a missing field, since both decode to 0.
      /// </summary>
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int state
      {
        get { return _state; }
        set { _state = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Balance_Request")]
  public class Balance_Request : global::ProtoBuf.IExtensible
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
  /// Declares no fields, so a new instance serializes to zero bytes. Anything a sender adds is kept
  /// in the extension buffer rather than dropped.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BusinessCheck_Request")]
  public class BusinessCheck_Request : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BusinessCheck_Response")]
  public class BusinessCheck_Response : global::ProtoBuf.IExtensible
  {
    private int _viplevel = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"viplevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int viplevel
    {
      get { return _viplevel; }
      set { _viplevel = value; }
    }
    private int _vipexp = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"vipexp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int vipexp
    {
      get { return _vipexp; }
      set { _vipexp = value; }
    }
    private int _tokennum = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"tokennum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int tokennum
    {
      get { return _tokennum; }
      set { _tokennum = value; }
    }
    /// <summary>
    /// The list is not packed, so every element gets its own key. Values 3 and 5 give 0x20 0x03
    /// 0x20 0x05, which is tag 4 with wire type 0 each time. Element order and duplicates are
    /// written as given.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _product_idx_list = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(4, Name=@"product_idx_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> product_idx_list
    {
      get { return _product_idx_list; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BusinessOrder_Request")]
  public class BusinessOrder_Request : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BusinessOrder_Response")]
  public class BusinessOrder_Response : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BusinessPay_Request")]
  public class BusinessPay_Request : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// An empty string equals the DefaultValue and is skipped on write. A non-empty value goes out
    /// as key 0x0A (tag 1, wire type 2), then a length varint, then the UTF-8 bytes, so "ab"
    /// becomes 0x0A 0x02 0x61 0x62.
    /// </summary>
    private string _order = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"order", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string order
    {
      get { return _order; }
      set { _order = value; }
    }
    private string _rep = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rep", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string rep
    {
      get { return _rep; }
      set { _rep = value; }
    }
    private string _rep_sign = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rep_sign", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string rep_sign
    {
      get { return _rep_sign; }
      set { _rep_sign = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
