public class RankMG {}
