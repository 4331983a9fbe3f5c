using UnityEngine;

/// <summary>
/// One report row, its time and what happened.
/// </summary>
public class BattleReportItemLogic : MonoBehaviour
{
    public UILabel TimeLabel;
    public UILabel DescLabel;
}
