/// <summary>
/// Callback with no arguments, used for PopBoxController button actions and for
/// IPlayDataController's pop-box resource check.
/// </summary>
public delegate void MsgPanelBoxDelegate();
