/// <summary>
/// EN_HEDT_NONE is 0; the other four members carry consecutive explicit values from 120604005 to
/// 120604008.
/// </summary>
public enum HEROExpDrugType
{
    EN_HEDT_NONE = 0,
    EN_HEDT_SMALL = 120604005,
    EN_HEDT_MIDDLE = 120604006,
    EN_HEDT_BIG = 120604007,
    EN_HEDT_SUPER = 120604008
}
