/// <summary>
/// Show steps 0 to 2: Hide is zero, followed by WaitingBlock and ShowLoading.
/// </summary>
public enum NetBusyShowStep
{
    Hide,
    WaitingBlock,
    ShowLoading
}
