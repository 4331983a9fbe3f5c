/// <summary>
/// A duel shop entry: its ID and the item it sells. Nothing loads the JuedouShop table yet.
/// </summary>
public class JuedouShopConfig
{
	public int ID;
	public int ItemID;
}

public class JuedouShopTable {}
