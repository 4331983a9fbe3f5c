/*
 * The role-select game state. InState preloads the Animation asset bundle, loads SC_RoleSelect,
 * then waits until _OnFinishLoad has counted at least three Role_Select_Finish_Load notifications.
 * It then optionally hides two scene objects, broadcasts Tutorial_Enter_Finish and stops the
 * loading panel.
 */
using Engine.Utility;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class RoleSelectGameState : iGameState
{
	private int load;

	public RoleSelectGameState ()
	{
	}

	public void Awake ()
	{
		// The listener is added in Awake rather than InState, so notifications are counted
		// whenever this component is awake.
		Singleton<NotificationMG>.Ins.AddListener(AllEvent.Role_Select_Finish_Load, _OnFinishLoad);
	}

	void _OnFinishLoad()
	{
		load++;
	}

	public override IEnumerator InState (object addtionalInfo = null)
	{
		LoadingPanelScript.Play ();

		yield return AssetBundleMG.Ins.StartCoroutine ("PreloadAssetBundle", "Animation");

		AsyncOperation async = Application.LoadLevelAsync ("SC_RoleSelect");
		
		yield return async;
		
		//等待设置好相关参数
		while(3 > load)
			yield return null;

		// addtionalInfo may be a boxed int; null or another type leaves the panels shown. 111
		// hides the intro and selection panels.
		if (addtionalInfo is int && (int)addtionalInfo==111) {
			GameObject go=GameObject.Find("BlackAndIntro");
			go.SetActive(false);

			go=GameObject.Find("RoleSelectPanel");
			go.SetActive(false);
		}

		Singleton<NotificationMG>.Ins.Broadcast (AllEvent.Tutorial_Enter_Finish);

		LoadingPanelScript.Stop ();
	}

	public override IEnumerator OutState ()
	{
		yield return null;
	}
}
