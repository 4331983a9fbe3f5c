using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Level state: entered with the level's data (a dictionary keyed by DataRpyType) that the combat
/// reads.
/// </summary>
public class LevelGameState : iGameState
{
    public Dictionary<int, object> m_LevelData;

    public override IEnumerator InState(object addtionalInfo = null)
    {
        m_LevelData = addtionalInfo as Dictionary<int, object>;
        yield return null;
    }

    public override IEnumerator OutState()
    {
        m_LevelData = null;
        yield return null;
    }
}
