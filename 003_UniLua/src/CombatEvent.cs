/// <summary>
/// What the combat and the level's logic tell each other.
/// </summary>
public enum CombatEvent
{
    Level_Active_Trigger,
    Actor_AI_Cast_Skill,
    Network_Received_Level_result,
    // An actor joins (CombatEventData: uid, instance) or leaves the combat.
    Actor_Create,
    Actor_Destroy,
    // An actor's life reached 0.
    Actor_Action_Die,
    // What the AI tells an actor to do: stand, walk to a place, attack a target where it is or after going to it.
    Actor_Action_Idle,
    Actor_Action_Move,
    Actor_Action_Attack,
    Actor_Action_Chase,
    Actor_View_Change_Partial_Avatar,
    // The players' heroes are in the room and the fight starts; the arrow takes them to the next.
    Player_Enter_Room,
    Actor_Enter_Next_Room,
    Level_Last_Monster_Die,
    Level_Failed,
    Level_Arena_Start_Next_Combat,
    // The player leaves: Exit_Level from the pause screen, Leave_Level before the end (a friend duel ignores it; the
    // result screens leave the level themselves).
    Exit_Level,
    Leave_Level,
    // The touch input: manual control on or off, a hero chosen.
    Role_Controller_Enable,
    Role_Controller_Disable,
    Role_Controller_Role_Selected,
    // The combat's screens.
    UI_Show_Hud,
    UI_Show_Combat_Text,
    UI_Show_Text,
    UI_Role_Selected,
    UI_Hide_AllUI,
    UI_Show_Win_Panel,
    UI_Show_Lose_Panel,
    // A room is cleared: the way on shows.
    UI_Show_Next_Room,
}
