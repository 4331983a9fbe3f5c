// 新活动: ConfigMG keeps one.
public class NewActivityMG
{
}
