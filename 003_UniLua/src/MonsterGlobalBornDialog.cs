/*
 * Global monster state that shows the born text of the DialogueID row as on-screen text over the
 * monster. Enter reads Delay and Interval, Execute counts them down, and Exit broadcasts the text.
 * If Interval is positive, the text shows when the delay runs out and then every Interval seconds.
 * If Interval is zero or less, the state removes itself once the delay ends.
 */
using UnityEngine;

public class MonsterGlobalBornDialog : AIActorState
{
    private float dialogDelay = 0;
    private float m_fInterval;
    private float m_fIntervalTime;
	public override void Enter ()
	{
        dialogDelay = Singleton<ConfigMG>.Ins.m_DialogueTable.GetConfigByKey(Actor.AIConfigData.DialogueID).Delay;
        m_fInterval = Singleton<ConfigMG>.Ins.m_DialogueTable.GetConfigByKey(Actor.AIConfigData.DialogueID).Interval;
        m_fIntervalTime = m_fInterval;
	}
	
	public override void Execute ()
	{
        float dialogDelayLast = dialogDelay;
        dialogDelay -= Time.deltaTime;

        if (dialogDelay <= 0)
        {
            if (m_fInterval > 0)
            {
                // This is true only on the frame the delay crosses zero, which gives the first
                // showing. For example, Delay 2 and Interval 5 show the text at about 2, 7 and 12
                // seconds.
                if (dialogDelayLast > 0)
                {
                    Exit();
                    return;
                }
                
                m_fIntervalTime -= Time.deltaTime;
                if (m_fIntervalTime<=0)
                {
                    m_fIntervalTime = m_fInterval;
                    // Exit is called here only to show the text, and the state stays registered.
                    Exit();
                }
            }
            else
            {
                Actor.StateMachine.RemoveGlobalState(this);
            }            
        }
    }
	
	public override void Exit ()
	{
		string content = Singleton<ConfigMG>.Ins.m_DialogueTable.GetConfigByKey(Actor.AIConfigData.DialogueID).born;
		CombatSystem.Ins.BroadcastEvent(CombatEvent.UI_Show_Text, Actor.UID, content, null);
	}
}
