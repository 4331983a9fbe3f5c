/// <summary>
/// A server's state in the server list, numbered as the ServerState_00N texts that name them.
/// </summary>
public enum SrvState
{
    SS_FREE = 1,
    SS_BANNED = 3
}
