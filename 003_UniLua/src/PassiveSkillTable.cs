public class PassiveSkillTable {}
