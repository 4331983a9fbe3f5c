/*
 * The base MonoBehaviour for game states. It stores the current and previous GameState values and
 * defines the InState and OutState coroutine hooks that subclasses override.
 */
using UnityEngine;
using System.Collections;
using Net;

public class iGameState : MonoBehaviour
{

    protected GameState _myGameState;
    protected GameState _lastGameState;

    public GameState myGameState
    {
        set
        {
            _myGameState = value;
        }
        get
        {
            return _myGameState;
        }
    }

    public GameState lastGameState
    {
        set
        {
            _lastGameState = value;
        }
        get
        {
            return _lastGameState;
        }
    }

    public virtual IEnumerator InState(object addtionalInfo = null)
    {
        yield return null;
    }

    public virtual IEnumerator OutState()
    {
        yield return null;
    }

    public virtual IEnumerator Pause()
    {
        // Pause and Resume start the hooks by name, so subclass overrides run. They return after
        // one frame without waiting for the hook to finish.
        StartCoroutine("OutState");
        yield return null;
    }

    public virtual IEnumerator Resume(object addtionalInfo = null)
    {
        StartCoroutine("InState", addtionalInfo);
        yield return null;
    }

    public virtual void Release()
    {

    }
}
