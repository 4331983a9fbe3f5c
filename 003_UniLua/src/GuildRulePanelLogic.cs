/*
 * Fills the inherited rule panel with the guild boss title and the guild rule text.
 */
using UnityEngine;

public class GuildRulePanelLogic : ChallengeRulePanelLogic {

	public override void Init () {
        TitleLabel.text = Localization.Localize("Guild_Boss_105");
        rule.text = Localization.Localize("Guild_Main_112");
    }
}
