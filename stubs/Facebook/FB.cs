// Stand-in for the Facebook SDK for Unity (FB, FBResult, Facebook.MiniJSON): no dialog and no network. A login signs in
// only the user a test's own call has set for it (SignInNext); else it answers as a dialog the player closed: no error,
// not signed in.
using System.Collections.Generic;

public delegate void InitDelegate();

public delegate void HideUnityDelegate(bool isUnityShown);

public delegate void FacebookDelegate(FBResult result);

public class FBResult
{
    internal FBResult(string error)
    {
        Error = error;
    }

    public string Error { get; private set; }
}

public sealed class FB
{
    // The user the next login signs in, as the player accepting the dialog.
    private static readonly Queue<string[]> s_SignIns = new Queue<string[]>();

    // No settings asset holds an app id.
    public static readonly string AppId = "";

    public static bool IsLoggedIn { get; private set; }
    public static string UserId { get; private set; }
    public static string AccessToken { get; private set; }

    // No Unity view is hidden, so onHideUnity is not called.
    public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity)
    {
        onInitComplete();
    }

    public static void Login(string scope, FacebookDelegate callback)
    {
        if (s_SignIns.Count > 0)
        {
            string[] user = s_SignIns.Dequeue();
            UserId = user[0];
            AccessToken = user[1];
            IsLoggedIn = true;
        }
        callback(new FBResult(null));
    }

    public static void Logout()
    {
        IsLoggedIn = false;
        UserId = "";
        AccessToken = "";
    }

    /// <summary>
    /// A test's own call: the next login signs this user in with this token.
    /// </summary>
    public static void SignInNext(string userId, string accessToken)
    {
        s_SignIns.Enqueue(new string[] { userId, accessToken });
    }
}

namespace Facebook.MiniJSON
{
    // The SDK's copy of MiniJSON: the MiniJSON stand-in's code.
    public class Json : global::MiniJSON.Json
    {
    }
}
