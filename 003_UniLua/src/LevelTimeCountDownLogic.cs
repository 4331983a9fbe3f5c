using UnityEngine;

/// <summary>
/// The seconds an actor of the level has left (a guarded one: the level fails at 0); with
/// isDisableOnDie the count stops when that actor dies.
/// </summary>
public class LevelTimeCountDownLogic : MonoBehaviour
{
    public UILabel TimeLabel;

    private float m_TimeLeft;
    private int m_ActorId;
    private bool m_IsDisableOnDie;
    private bool m_IsCounting;

    public void StartTimeCountDown(int timeLeftInSec, int actorId, bool isDisableOnDie)
    {
        m_TimeLeft = timeLeftInSec;
        m_ActorId = actorId;
        m_IsDisableOnDie = isDisableOnDie;
        m_IsCounting = true;
        gameObject.SetActive(true);
    }

    public void OnActorDie(int id)
    {
        if (m_IsDisableOnDie && id == m_ActorId)
        {
            m_IsCounting = false;
            gameObject.SetActive(false);
        }
    }

    void Update()
    {
        if (!m_IsCounting)
        {
            return;
        }
        m_TimeLeft -= Time.deltaTime;
        TimeLabel.text = UnityUtility.GetFormatedTimeCountStringNoHour(Mathf.Max(m_TimeLeft, 0f));
        if (m_TimeLeft <= 0)
        {
            m_IsCounting = false;
            ClientLogic.Ins.SendEventToLogic(CombatEvent.Level_Failed);
        }
    }
}
