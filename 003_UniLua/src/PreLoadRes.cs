/*
 * A singleton front that creates a new "PreLoad" GameObject carrying a loader chosen by combat
 * mode: WorldBossLevelPreLoad for Arcade and WorldBoss, NormalLevelPreLoad otherwise. It then
 * starts that loader's coroutines by name. PreLoad must run before SilentLoad, which reuses the
 * loader SetImpl created.
 */
using UnityEngine;


public class PreLoadRes : BaseMonoMG<PreLoadRes>
{
    private NormalLevelPreLoad m_PreLoadImpl = null;

    public static bool s_PreLoad = false;
    
    void Start()
    {
        DontDestroyOnLoad(this);
    }

    private void SetImpl()
    {
        // The flag is cleared before each new loader is built, so it only reports the current
        // preload.
        s_PreLoad = false;
        GameObject gameObject = new GameObject("PreLoad");

        switch (DataCenter.Ins.m_CombatData.m_Mode)
        {
            case LevelMode.Arcade:
            case LevelMode.WorldBoss:
                m_PreLoadImpl = gameObject.AddComponent<WorldBossLevelPreLoad>();
                break;
            default:
                m_PreLoadImpl = gameObject.AddComponent<NormalLevelPreLoad>();
                break;
        }
    }
    public void PreLoad()
    {
        SetImpl();
        m_PreLoadImpl.StartCoroutine("PreLoad");
    }

    public void SilentLoad()
    {
        m_PreLoadImpl.StartCoroutine("SilentLoad");
    }
}
