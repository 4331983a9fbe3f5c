// 排行榜: ConfigMG keeps one.
public class RankMG
{
}
