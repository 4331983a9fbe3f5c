// 首充项: an entry of DataCenter's first-charge list.
public class ChargeFirstData
{
}
