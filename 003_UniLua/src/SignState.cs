/// <summary>
/// Sign states 0 to 3, with CannotSigned as the zero default.
/// </summary>
public enum SignState
{
    CannotSigned,
    HasSigned,
    CanSigned,
    SupplementSigned
}
