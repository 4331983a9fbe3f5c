/*
 * One training slot that keeps a current state and shows the notice for that state. Awake fills
 * the notice texts indexed by state value, Start sets the Empty state, and OnClick sends each
 * click to the handler for the current state.
 */
using UnityEngine;

public class NewbieTrainingItemLogic : MonoBehaviour
{

    public UILabel textNotice;
    public GameObject Lock;
    TrainingItemState currentState;
    /// <summary>
    /// Indexed by the int value of TrainingItemState, so every state used here must cast to 0
    /// through 4. Four of the five entries are filled.
    /// </summary>
    string[] notice = new string[5];
	// Use this for initialization
    void Awake()
    {
        notice[(int)TrainingItemState.Lock] = "点击解锁";
        notice[(int)TrainingItemState.Empty] = "点击选择英雄进行训练";
        notice[(int)TrainingItemState.Training] = "点击结束训练";
        notice[(int)TrainingItemState.Finish] = "点击领取经验";
           
    }
	void Start () {
        SetCurrentState(TrainingItemState.Empty);
	}
    /// <summary>
    /// 设置当前训练事件状态
    /// </summary>
    void SetCurrentState(TrainingItemState state)
    {
        currentState = state;
        // The lock is hidden first so only the Lock state shows it. In the Lock state the notice
        // text is not changed.
        Lock.SetActive(false);
       
        switch (currentState)
        {
            case TrainingItemState.Lock:
                Lock.SetActive(true);
                break;
            case TrainingItemState.Empty:
                textNotice.text = notice[(int)TrainingItemState.Empty];
                break;
            case TrainingItemState.Training:
                textNotice.text = notice[(int)TrainingItemState.Training];
                break;
            case TrainingItemState.Finish:
                textNotice.text = notice[(int)TrainingItemState.Finish];
                break;
            default:
                break;
        }
      
    }
    /// <summary>
    /// A click does nothing in any state outside the four listed.
    /// </summary>
    void OnClick()
    {
        switch (currentState)
        {
            case TrainingItemState.Lock:
                OnLockClick();
                break;
            case TrainingItemState.Empty:
                OnEmptyClick();
                break;
            case TrainingItemState.Training:
                OnTrainingClick();
                break;
            case TrainingItemState.Finish:
                OnFinishClick();
                break;
            default:
                break;
        }
    }

    void OnEmptyClick()
    {
        // FROM_TRAINING is stored in a static field before the jump; the jump only happens when a
        // PanelJumpMG instance exists.
        HeroStorage.s_entrance = HERO_STORAGE_ENTRANCE.FROM_TRAINING;
        if (Singleton<PanelJumpMG>.Ins != null)
        {
            Singleton<PanelJumpMG>.Ins.JumpByConfigID(360200007);
        }
    }

    /// <summary>
    /// Unlocking moves straight to Empty with no confirmation or server call.
    /// </summary>
    void OnLockClick()
    {
        SetCurrentState(TrainingItemState.Empty);
    }
    void OnTrainingClick()
    {

    }

    void OnFinishClick()
    {
        
    }

    void SecondConfirmOpenLock()
    { 
        
    }

	// Update is called once per frame
	void Update () {
		
	}
}
