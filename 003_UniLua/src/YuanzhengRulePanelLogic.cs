/*
 * Fills the shared rule panel's title and rule text with the expedition's localized strings.
 */
using UnityEngine;

public class YuanzhengRulePanelLogic : ChallengeRulePanelLogic
{
       
    public override void Init()
    {
        TitleLabel.text = Localization.Localize("prefabs_34_01");
        rule.text = Localization.instance.Get("prefabs_Expedition_07");
    }
}
