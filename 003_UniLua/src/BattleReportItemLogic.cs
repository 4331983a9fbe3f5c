using UnityEngine;

// 战报条目: one report row, its time and what happened.
public class BattleReportItemLogic : MonoBehaviour
{
    public UILabel TimeLabel;
    public UILabel DescLabel;
}
