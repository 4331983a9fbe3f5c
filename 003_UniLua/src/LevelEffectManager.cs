/*
 * Spawns effect prefabs at world positions and destroys each one once its lifetime runs out. The
 * ID overload looks up the story effect config and passes its effect name to the name overload
 * with a 60-second lifetime. The name overload loads the prefab under "Effect/prefab/",
 * instantiates it, and records start and end times in a shared list. Update checks that list every
 * frame. Ins stays null until Start has run.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelEffectManager : MonoBehaviour
{
    static LevelEffectManager instance;

    public static LevelEffectManager Ins
    {
        get
        {
            return instance;
        }
    }

    public class LevelEffectGo
    {
        public GameObject go;
        public Vector3 vVelocity;
        public float fStartTime;
        public float fEndTime;
    }


    List<LevelEffectGo> m_EffectGos = new List<LevelEffectGo>();

    void Start()
    {
        instance = this;
    }

    public void PlayEffect(int _ID, Vector3 vPosition)
    {
        StoryEffectConfig _item = ConfigMG.Ins.m_StoryEffectTable.GetConfigByKey(_ID);
        if (_item == null)
        {
            return;
        }

        PlayEffect(_item.EffectName, vPosition, 60f);
    }

    public void PlayEffect(string effectName, Vector3 vPosition, float fLifeCycle)
    {
        Object o = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Effect/prefab/" + effectName);
        if (null == o)
        {
            DebugEx.Error("Error Create effect " + effectName);
            return;
        }

        LevelEffectGo _item = new LevelEffectGo();
        _item.go = Instantiate(o) as GameObject;
        _item.go.transform.position = vPosition;
        _item.fStartTime = Time.time;
        // A lifetime of exactly zero becomes 60 seconds. For example, start 10 with lifecycle 5
        // gives end 15, and the effect is destroyed on the first frame where Time.time exceeds 15.
        if (fLifeCycle == 0f)
        {
            fLifeCycle = 60f;
        }
        _item.fEndTime = _item.fStartTime + fLifeCycle;
        m_EffectGos.Add(_item); 
    }

    void Update()
    {
        // Update every frame effects
        for (int i = m_EffectGos.Count - 1; i >= 0; i--)
        {
            // The loop runs from the end so RemoveAt only shifts entries that were already
            // checked. Time.time is scaled, so a raised Time.timeScale shortens lifetimes in real
            // time.
            if (m_EffectGos[i].fEndTime < Time.time)
            {
                DestroyImmediate(m_EffectGos[i].go);
                m_EffectGos.RemoveAt(i);
            }
        }
    }
}
