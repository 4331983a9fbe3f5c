namespace Cmd
{
  /// <summary>
  /// The channel a received chat message came on; the numbers are TalkLocalType's, the channel
  /// value ChatToLocal_Request carries.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"ChatRecvLocal")]
  public enum ChatRecvLocal
  {
    [global::ProtoBuf.ProtoEnum(Name=@"GUILD", Value=2)]
    GUILD = 2
  }
}
