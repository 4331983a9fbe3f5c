/// <summary>
/// Button states 0 to 4; EN_HEDIBS_NUM is 5, the number of members before it.
/// </summary>
public enum EHeroExpDrugIconBtnState
{
    EN_HEDIBS_NONE,
    EN_HEDIBS_START_PRESS,
    EN_HEDIBS_PRESSING,
    EN_HEDIBS_PRESSUP,
    EN_HEDIBS_DRAG,
    EN_HEDIBS_NUM
}
