/*
 * Arcade version of the challenge rule panel; Init fills the inherited title and rule labels with
 * arcade text.
 */
using UnityEngine;

public class ArcadeRulePanelLogic : ChallengeRulePanelLogic
{
    public override void Init()
    {
        TitleLabel.text = Localization.Localize("ShiLianChang_003");
        rule.text = Localization.instance.Get("Dungeon_Text_003");
    }
}
