/*
 * Global monster counter. It counts seconds down for TimeCountDown, and for any other ScalerType
 * it counts Execute calls. At zero, Exit runs the Complete action and Enter re-reads the config,
 * so the counter repeats. The first number of Complete picks the action: 1 refreshes hatred, and 2
 * casts the skill id in the second number on the monster itself. A monster that cannot refresh
 * hatred, move or cast goes to MonsterIdle instead.
 */
using System;


public class MonsterGlobalCounter : AIActorState
{
    //"倒数计时"
    public AICounterType CounterType;
    public int SkillConfigId;
    private float _counterValue;

    private bool _isRepeated = true;

    private int[] completeParams;

    private void SetCounterType()
    {
        CounterType = (AICounterType)Actor.AIConfigData.ScalerType;

        if (CounterType != AICounterType.TimeCountDown)
        {
            // When IsAutoUpdate is off, Execute subtracts one per call instead of frame time.
            IsAutoUpdate = false;
        }

        string[] numbers = Actor.AIConfigData.Complete.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
        completeParams = Array.ConvertAll<string, int>(numbers, id => Convert.ToInt32(id));

    }

    public override void Enter()
    {
        SetCounterType();

        if (CounterType == AICounterType.TimeCountDown)
        {
            // Points are in milliseconds here, so 3000 gives 3 seconds.
            _counterValue = Actor.AIConfigData.Points / 1000f;
        }
        else if (CounterType == AICounterType.CastSkill)
        {
            SkillConfigId = Actor.AIConfigData.Points;
            // Points is used as the skill id, and a count of 1 makes the first Execute call reach
            // zero.
            _counterValue = 1;
        }
        else
        {
            _counterValue = Actor.AIConfigData.Points;
        }

    }

    public override void Execute()
    {
        if (IsAutoUpdate)
        {
            _counterValue -= UnityEngine.Time.deltaTime;
        }
        else
        {
            _counterValue -= 1;
        }
        if (_counterValue <= 0)
        {
            if (_isRepeated)
            {
                Exit();
                Enter();
            }
            else
            {
                Actor.StateMachine.RemoveGlobalState(this);
            }

        }
    }

    public override void Exit()
    {
        if (!PreDecitionLogic.CanRefreshHatred(Actor.UID) || !PreDecitionLogic.CanMove(Actor.UID) || !PreDecitionLogic.CanCastSkill(Actor.UID))
        {
            Actor.StateMachine.ChangeState(new MonsterIdle());
            return;
        }

        // Any first Complete value other than 1 or 2 does nothing.
        if (completeParams[0] == 1)
        {
            Actor.StateMachine.ChangeState(new MonsterRefreshHatred());
        }
        else if (completeParams[0] == 2)
        {
            Actor.CastSkillToTarget(completeParams[1], Actor.UID);
        }
    }
}
