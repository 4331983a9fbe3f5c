/// <summary>
/// Three gender values with implicit values 0 to 2; DC_UNKNOWN is zero and the default.
/// </summary>
public enum DCGender
{
    DC_UNKNOWN,
    DC_MALE,
    DC_FEMALE
}
