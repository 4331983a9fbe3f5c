/// <summary>
/// Callback with no arguments and no result, the same shape as OnFinish.
/// </summary>
public delegate void OnTutoActionFinished();
