/// <summary>
/// Declares no members, so an instance holds no data.
/// </summary>
public class BundleContentTable {}
