/*
 * Turns combat events into NGUI screens for one level. ShowLevelInfo must run first, because the
 * room, next-room and hide events dereference m_LevelInfo without a null check. Blood bars are
 * created lazily per actor uid by Blood and kept in a dictionary. Floating texts go through the
 * same bar, so a text on an actor without a bar creates one. OnRecvEvent returns true for the
 * events it handles and false for any other.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The combat's screens: the level's bar (LevelInfoPanelScript), each actor's blood bar and texts over
/// it, the way on when a room is cleared, and the result screens.
/// </summary>
public class CombatUISystem : iCombatMG
{
    private LevelInfoPanelScript m_LevelInfo;
    /// <summary>
    /// There is one bar per uid; nothing here ever removes an entry.
    /// </summary>
    private Dictionary<int, ActorBloodUIScript> m_Bloods = new Dictionary<int, ActorBloodUIScript>();

    // The level's bar with its name, room and speed button.
    public void ShowLevelInfo(LevelConfig level)
    {
        m_LevelInfo = UiFactory.Ins.ShowUI(UiPrefabName.LevelInfoPanel).GetComponent<LevelInfoPanelScript>();
        m_LevelInfo.showLevelTitle(Localization.Localize(level.LevelName));
        m_LevelInfo.nextRoom.SetActive(false);
        m_LevelInfo.ShowSpeedupBtn(true);
        // The two mode checks are independent, and other modes keep the default bar.
        if (Singleton<DataCenter>.Ins.m_CombatData.m_Mode == LevelMode.FriendChallange)
        {
            m_LevelInfo.setFriendChallenge();
        }
        if (Singleton<DataCenter>.Ins.m_CombatData.m_Mode == LevelMode.GuildBoss)
        {
            m_LevelInfo.setGuildBossChallange();
        }
    }

    public override bool OnRecvEvent(CombatEvent eventName, iCombatInstance target, object data)
    {
        switch (eventName)
        {
            case CombatEvent.UI_Show_Hud:
                // A life of 0 still shows (0.001 hides the bar).
                Blood(target).displayBloodChange(Mathf.Max((float)data, 0.001f));
                return true;
            case CombatEvent.UI_Show_Combat_Text:
                // The payload must be a CombatEventData holding a string first and a
                // CombatTextType second, as the skill handler sends it.
                CombatEventData text = (CombatEventData)data;
                ShowText(target, (string)text.m_FirstObject, (CombatTextType)text.m_SecondObject);
                return true;
            case CombatEvent.UI_Show_Text:
                ShowText(target, (string)data, CombatTextType.Dialog);
                return true;
            case CombatEvent.Player_Enter_Room:
                // The second value is RoomCount + 1, e.g. 3 for a RoomCount of 2.
                m_LevelInfo.setRoomInfoLabel(SceneManager.Ins.CurrentRoom, SceneManager.Ins.RoomCount + 1);
                return true;
            case CombatEvent.UI_Show_Next_Room:
                m_LevelInfo.nextRoom.SetActive(true);
                return true;
            case CombatEvent.UI_Hide_AllUI:
                m_LevelInfo.ShowSpeedupBtn(false);
                // Bars are only hidden and stay in the dictionary, so later HUD events still find
                // them.
                m_LevelInfo.gameObject.SetActive(false);
                foreach (ActorBloodUIScript blood in m_Bloods.Values)
                {
                    blood.hideHud();
                }
                return true;
            case CombatEvent.UI_Show_Win_Panel:
                // An arcade floor's result screen counts its score up.
                UiFactory.Ins.ShowUI(Singleton<DataCenter>.Ins.m_CombatData.m_Mode == LevelMode.Arcade ? UiPrefabName.ArcadeResultCalculatePanel : UiPrefabName.WinningPanel);
                return true;
            case CombatEvent.UI_Show_Lose_Panel:
                UiFactory.Ins.ShowUI(UiPrefabName.LoseCombatWnd);
                return true;
        }
        return false;
    }

    // The actor's blood bar, made over it the first time.
    private ActorBloodUIScript Blood(iCombatInstance actor)
    {
        ActorBloodUIScript blood;
        if (!m_Bloods.TryGetValue(actor.uid, out blood))
        {
            // As a child of the actor's object, the bar moves with the actor.
            GameObject go = NGUITools.AddChild(actor.gameObject, Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/Combat/ActorBlood"));
            go.name = "Blood";
            blood = go.GetComponent<ActorBloodUIScript>();
            blood.UID = actor.uid;
            m_Bloods.Add(actor.uid, blood);
        }
        return blood;
    }

    private void ShowText(iCombatInstance actor, string text, CombatTextType type)
    {
        // A new text object is made on every call and handed to the actor's bar, which is created
        // first if it is missing.
        GameObject go = NGUITools.AddChild(actor.gameObject, Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/Combat/CombatText"));
        Blood(actor).displayCombatText(text, go, type);
    }
}
