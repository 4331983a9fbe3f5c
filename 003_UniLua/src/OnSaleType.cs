/// <summary>
/// Sale states 0 to 3; LockOpend is zero and HasHired is last.
/// </summary>
public enum OnSaleType
{
    LockOpend,
    Discount,
    TimeLimit,
    HasHired
}
