public class MonsterAiTable {}
