// 充值项: an entry of DataCenter's charge list.
public class ChargeData
{
}
