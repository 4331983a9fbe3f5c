/*
 * Fills the inherited rule panel's title and rule text with guild boss strings.
 */
using UnityEngine;

public class GuildBossRulePanelLogic : ChallengeRulePanelLogic
{
    public override void Init()
    {

        TitleLabel.text = Localization.Localize("Guild_Boss_401");
         rule.text = Localization.instance.Get("Guild_Boss_402");
    }
}
