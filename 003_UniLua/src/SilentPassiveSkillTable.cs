/// <summary>
/// A memberless public class; creating one only gives an object with no state.
/// </summary>
public class SilentPassiveSkillTable {}
