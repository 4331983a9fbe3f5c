// 新活动表数据: ConfigMG keeps one.
public class NewActivityTableData
{
}
