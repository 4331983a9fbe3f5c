using System.Collections.Generic;

/// <summary>
/// DataCenter creates it at initialize; the opponent chosen, and each opponent's challenge data by id.
/// </summary>
public class ColiseumData
{
    public int currentTargetId;
    public Dictionary<int, ColiseumData> m_TargetColiseumDataDic = new Dictionary<int, ColiseumData>();
    public Cmd.ChallengeData m_ChallengeData;
}
