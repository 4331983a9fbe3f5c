// 佣兵头像数据: an entry of DataCenter's hero icon list.
public class MercenaryHeadData
{
}
