/// <summary>
/// Eleven trigger event kinds with implicit values 0 to 10; PlayAnimation is zero.
/// </summary>
public enum ETriggerEventType
{
    PlayAnimation,
    PlayEffect,
    Move,
    Die,
    Dialog,
    AI,
    FadeScreen,
    CoverScreen,
    CreateNpc,
    StartRoomTimeCountDown,
    EndRoomTimeCountDown
}
