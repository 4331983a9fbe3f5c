/// <summary>
/// Result codes the guild and item handlers compare against; OK (0) is success.
/// </summary>
public enum MessageProtocol
{
    OK = 0,
    NOGUILD_INMY_GUILDBASE
}
