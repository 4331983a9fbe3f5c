/*
 * Holds one protobuf-net message contract with a field, three with none, and an enum contract with
 * no members. The library's serializer reads and writes them, and these classes only hold the
 * values.
 */
namespace ClientProtocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeartBeat_Response")]
  public class HeartBeat_Response : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// time is the only field of HeartBeat_Response, and a value of 0 is omitted, so an all-default
    /// response serializes to zero bytes. A value such as 300 is written as 0x08 0xAC 0x02.
    /// </summary>
    private int _time = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int time
    {
      get { return _time; }
      set { _time = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields, so on the wire it is empty and only its extension buffer can carry data.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RedPoint")]
  public class RedPoint : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract(Name=@"RedPointType")]
  public enum RedPointType
  {
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UnlockHeroList")]
  public class UnlockHeroList : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UnlockHeroStuct")]
  public class UnlockHeroStuct : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
