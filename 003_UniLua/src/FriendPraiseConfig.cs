/// <summary>
/// A friend praise reward step: praises needed, VIP text and the drop string.
/// </summary>
public class FriendPraiseConfig
{
	public int ID;
	public int NeedNum;
	public string NeedVIp;
	public string Itemdrop;
}
