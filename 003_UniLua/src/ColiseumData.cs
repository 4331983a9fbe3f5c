using System.Collections.Generic;

// 竞技场数据: DataCenter creates it at initialize; the opponent chosen, and each opponent's challenge data by id.
public class ColiseumData
{
    public int currentTargetId;
    public Dictionary<int, ColiseumData> m_TargetColiseumDataDic = new Dictionary<int, ColiseumData>();
    public Cmd.ChallengeData m_ChallengeData;
}
