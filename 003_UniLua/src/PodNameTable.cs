/// <summary>
/// Declares no members, so its instances hold no data or behaviour.
/// </summary>
public class PodNameTable {}
