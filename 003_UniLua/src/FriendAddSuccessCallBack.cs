/// <summary>
/// Callback with no arguments and no result, passed to IFriendController's add and delete calls.
/// </summary>
public delegate void FriendAddSuccessCallBack();
