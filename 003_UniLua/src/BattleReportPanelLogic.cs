using UnityEngine;

/// <summary>
/// The battle report list's parts; a report panel fills the list from its own data.
/// </summary>
public class BattleReportPanelLogic : MonoBehaviour
{
    public GameObject BackBtn;
    // Parent of the report rows.
    public GameObject ReportNode;
    // Shown when there is no report.
    public GameObject Notice;
    public UILabel FightRecordLabel;
    public UILabel NoFightRecordLabel;

    protected UIDraggablePanelEx m_DraggablePanel;
    // Template of one report row.
    protected GameObject m_ReportItemPrefab;
}
