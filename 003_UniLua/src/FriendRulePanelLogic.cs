/*
 * Fills the inherited challenge rule panel's title and rule text with friend strings.
 */
using UnityEngine;

public class FriendRulePanelLogic : ChallengeRulePanelLogic
{
    public override void Init()
    {
        TitleLabel.text = Localization.Localize("Friend_004");
        rule.text = Localization.Localize("Friend_013");
    }
}
