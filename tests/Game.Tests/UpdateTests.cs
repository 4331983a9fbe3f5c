using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class UpdateTests : IDisposable
{
    private const string kRoot = "UI Root (2D)/";

    public void Dispose()
    {
        UpdateServer.Server.Ins.Clear();
    }

    // A newer build on the update server opens the notice; its confirm hands the platform's
    // new-version link to the phone's download and the start goes no further.
    [Fact]
    public void NewerBuildNoticeConfirmDownloadsTheNewVersion()
    {
        List<string> log = new List<string>();
        Action<LogType, string> onLog = (type, text) => log.Add(text);
        Application.logMessageReceived += onLog;
        try
        {
            UpdateServer.Server.Ins.Publish("1.1", "", 0);
            Play.Boot();
            Play.Click(kRoot + "CheckVersionNoticePanel(Clone)/ConfirmBtn");
            EngineLoop.Run(10);
        }
        finally
        {
            Application.logMessageReceived -= onLog;
        }
        Assert.Contains("AndroidJavaObject com.unity3d.player.UnityPlayer.currentActivity.StartDownloadApkActivity(http://127.0.0.1/version)", log);
        Assert.Null(GameObject.Find(kRoot + "UpdatePanel(Clone)/ProgressNode"));
        Assert.Null(GameObject.Find(Play.kLogin + "LoginBtn"));
    }

    // No network fails and the failure's confirm checks again; on mobile data a newer resource version, shown,
    // asks first: declining fails, confirming installs it, the version label shows it and the start goes on.
    [Fact]
    public void NoNetworkRetriesAndMobileDataAsksBeforeInstalling()
    {
        Play.Boot(0);
        int subVersion = PlayerPrefs.GetInt("SubVersion", 0) + 1;
        UpdateServer.Server.Ins.Publish(Application.version, "2", subVersion);
        Application.internetReachability = NetworkReachability.NotReachable;
        EngineLoop.Run(6);
        Assert.NotNull(GameObject.Find(kRoot + "UpdateFailedPanel(Clone)"));

        Application.internetReachability = NetworkReachability.ReachableViaCarrierDataNetwork;
        Play.Click(kRoot + "UpdateFailedPanel(Clone)/confirmBtn");
        EngineLoop.Run(3);
        Assert.Null(GameObject.Find(kRoot + "UpdateFailedPanel(Clone)"));
        Assert.Equal("Version 2." + subVersion, GameObject.Find(kRoot + "UpdatePanel(Clone)/labelInstruct").GetComponent<UILabel>().text);
        Play.Click(kRoot + "WifiNotificationPanel(Clone)/CancelBtn");
        EngineLoop.Run(2);
        Assert.NotEqual(subVersion, PlayerPrefs.GetInt("SubVersion", 0));

        Play.Click(kRoot + "UpdateFailedPanel(Clone)/confirmBtn");
        EngineLoop.Run(3);
        Play.Click(kRoot + "WifiNotificationPanel(Clone)/ConfirmBtn");
        EngineLoop.Run(1);
        Assert.Equal(CurrentBundleVersion.version + ".2." + subVersion, GameObject.Find(kRoot + "UpdatePanel(Clone)/BundleVersionLabel").GetComponent<UILabel>().text);
        EngineLoop.Run(60);
        Assert.Equal(subVersion, PlayerPrefs.GetInt("SubVersion", 0));
        Assert.NotNull(GameObject.Find(Play.kLogin + "LoginBtn"));
    }
}
