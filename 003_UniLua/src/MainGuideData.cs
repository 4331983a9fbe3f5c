// 新手引导数据: DataCenter keeps one.
public class MainGuideData
{
}
