/// <summary>
/// Turns config cells into values. A cell that is empty or not a whole number reads as 0.
/// </summary>
public static class TypeFunc
{
	public static int GetIntFromString(string str)
	{
		int value;
		if (int.TryParse(str, out value))
			return value;
		return 0;
	}
}
