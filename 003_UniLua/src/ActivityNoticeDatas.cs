// 活动公告数据: DataCenter keeps one.
public class ActivityNoticeDatas
{
}
