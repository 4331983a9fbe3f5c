/// <summary>
/// Result of checking a name typed by the player.
/// </summary>
public enum CreateNameResult
{
    OK,
    TextError,
    TextKeyWord
}
