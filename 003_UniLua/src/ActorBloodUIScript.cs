/*
 * Shows an actor's health bar, owner name and stacked combat text above it. displayBloodChange
 * sets the slider at once; when health drops, it lets Update shrink the bloodBG sprite's x scale
 * one unit per step until it reaches the new length. The result is a trailing bar that catches up
 * in about 1.9 seconds. showHud and hideHud toggle the slider and reset the countdown Update uses
 * to hide it again.
 */
using UnityEngine;
using System.Collections.Generic;

public class ActorBloodUIScript : MonoBehaviour 
{
	
	public UISlider bloodSlider;
	public UISprite bloodBG;
	public UISprite foreground;
	public UISprite background;
    public UILabel ownPlayerName = null;
    public UISprite m_sptAttackTypeImg = null;
    
	public int UID ;
	float timeToDie = 0;
	/// <summary>
	/// Target x scale for bloodBG, as the health fraction times 100; for example, 0.42 gives 42.
	/// </summary>
	float _targetLengthValue = 100.0f;
	bool isHidden = false;
	bool _isNeedUpdate = false;
	float _timeToUpdate = 0.0f;
	/// <summary>
	/// Seconds between one-unit shrink steps of bloodBG.
	/// </summary>
	float _timeIntUpdate = 0.0f;
	bool _stopUpdate = false;
	List<GameObject> _combatTextList = new List<GameObject>();

	public void Start () 
    {
		_stopUpdate = false;
        // UID must be set before Start runs, because the owner name is read from the actor data
        // under that key.
        ownPlayerName.text = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[UID]._OriginDatas._OwnPlayerName;
	}

	public void displayBloodChange(float targetValue)
    {
		// Values below 0.001 are ignored, so the slider and trail keep their last state.
		if (targetValue >= 0.001f)
        {
			_stopUpdate = false;
			_targetLengthValue = targetValue * 100.0f;
			if (targetValue == 0.001f)
            {
				// Exactly 0.001 collapses the trail to 0.1 at once and hides the bar instead of
				// animating.
				Vector3 scale = bloodBG.transform.localScale;
				scale.x = targetValue * 100.0f;
				bloodBG.transform.localScale = scale;
				hideHud();
			}
            else if (targetValue >= bloodSlider.sliderValue)
            {
				// Rising or equal health snaps the trail to the new length and cancels any shrink
				// still running.
				Vector3 scale = bloodBG.transform.localScale;
				scale.x = _targetLengthValue;
				bloodBG.transform.localScale = scale;
				_isNeedUpdate = false;
				showHud();
			}
            else 
            {
				showHud();
				_isNeedUpdate = true;
				// Example: slider at 0.80 and target 0.50 gives 1.9 / (80 - 50) ≈ 0.063 s per
				// unit, so the 30 steps take about 1.9 s.
				_timeIntUpdate = 1.9f/(bloodSlider.sliderValue*100 - _targetLengthValue);
			}
			// Must come after the branches above, which compare against the old slider value.
			bloodSlider.sliderValue = targetValue;
		}
	}

	public void displayCombatText(string text, GameObject combatTextGo, CombatTextType textType)
	{
		combatTextGo.transform.parent = gameObject.transform;
		combatTextGo.transform.localPosition = new Vector3(0,10,0);
		combatTextGo.gameObject.transform.localScale = new Vector3(1,1,1);
		CombatTextUIScript combatTextScript = combatTextGo.GetComponent<CombatTextUIScript>();
        combatTextScript.showCombatText(text, textType);
        // The newest text sits at index 0 at height 10, and each older one moves up 10. Entries
        // already destroyed elsewhere read as null and are skipped.
        _combatTextList.Insert(0, combatTextGo);
		for (int i = 1;i<_combatTextList.Count;++i)
		{
			if (_combatTextList[i] == null)
				continue;
			_combatTextList[i].transform.localPosition += new Vector3(0,10,0);
		}
		
		//最多同时显示5个
		while (_combatTextList.Count > 5)
		{
			GameObject temp = _combatTextList[_combatTextList.Count-1];
			if (temp != null)
			{
				Destroy(temp);
			}
			_combatTextList.RemoveAt(_combatTextList.Count-1);
		}
	}

    public void showHud()
    {
		isHidden = false;
		if((Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[UID])._Team == 1 || Singleton<DataCenter>.Ins.m_CombatData.isPvpCombat())
		{
			// Team 1 actors, and every actor in PvP, keep the bar for 9999 s; others lose it 2 s
			// after the last change.
			timeToDie = 9999;
		}
		else 
		{
			timeToDie = 2;
		}
		
		NGUITools.SetActive(bloodSlider.gameObject,true);
    }

    public void hideHud()
    {
		isHidden = true;
		NGUITools.SetActive(bloodSlider.gameObject,false);
    }

	public void Update()
	{
		if(isHidden)
		{
			return;
		}
		timeToDie -= Time.deltaTime;
		if(timeToDie <= 0)
		{
			hideHud();
		}
		
		if (_isNeedUpdate == true)
		{
			if (_stopUpdate == false)
			{
				_timeToUpdate += Time.deltaTime;
				if (_timeToUpdate > _timeIntUpdate)
				{
					// Subtracting rather than zeroing carries leftover time into the next step.
					_timeToUpdate -= _timeIntUpdate;
					Vector3 scale = bloodBG.transform.localScale;
					scale.x = scale.x - 1;
					if (scale.x <= 0)
					{
						// Stops at 0.001 instead of 0, and _stopUpdate halts shrinking until the
						// next displayBloodChange clears it.
						scale.x = 0.001f;
						_stopUpdate = true;
					}
					if (scale.x <= _targetLengthValue)
					{
						_isNeedUpdate = false;
					}
					bloodBG.transform.localScale = scale;
				}
			}
		}
	}
}
