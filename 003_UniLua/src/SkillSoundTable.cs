/// <summary>
/// A public class with no members, so it offers no operations or stored values.
/// </summary>
public class SkillSoundTable {}
