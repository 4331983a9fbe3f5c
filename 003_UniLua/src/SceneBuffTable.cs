/// <summary>
/// Declares no members, so an instance carries nothing and does nothing.
/// </summary>
public class SceneBuffTable {}
