/*
 * Compile-time constants for the character-select screen, the sweep screen and hero attacks.
 * Because they are `const`, each value is copied into the calling code at compile time. Callers
 * that use these values must be recompiled to pick up a change.
 */
using UnityEngine;

public class AllConst
{
    //选择人物界面常量
    public const int c_ActorCount = 8;
    public const int c_TipsCount = 50;
    public const float c_fShowActorInterval = 0.08f;
    public const float c_fChangeTipsInterval = 5;
    public const string c_LoadTipStr = "LoadingTips_";

    //扫荡界面常量
    public const float c_fUpTime = 0.8f;
    public const float c_fStayTime = 1.5f;
    public const float c_fShadowSpeed = 4000;
    public const float c_fUpDownSpeed = 8500;

    //英雄出招
    public const float c_StandardAttackTime = 0.5f;
    public const float c_fXAttackAreaAdjustValue = 80f;
    public const float c_fYAttackAreaAdjustValue = 30f;
    public const int c_PreventCheatLogRate = 30;
    public const int c_PreventCheatLogTimes = 20;

    public const string c_EffectPath="Effect/prefab/";

}
