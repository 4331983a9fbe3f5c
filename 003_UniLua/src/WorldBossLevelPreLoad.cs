/*
 * Extends the normal background pass by first loading the avatar and skills of every listed hero,
 * one per frame, then waiting for the base monster batches.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class WorldBossLevelPreLoad : NormalLevelPreLoad
{
	void Start()
    {
        DontDestroyOnLoad(this);
    }

    public override IEnumerator SilentLoad()
    {
        foreach (var item in DataCenter.Ins.mGameRoleSystemUiData.mAllheroList.list)
        {
            LoadPlayer(item.herotid);
            yield return null;
        }

        yield return StartCoroutine(base.SilentLoad());
        yield return null;
    }
}
