/*
 * Runs the startup update check as a coroutine: it shows the update panel, asks the update server
 * for the newest release, then shows the new-build notice, records a new resource version, or
 * finishes at once. On mobile data the record step waits until isConfirmWifiDownload is set or
 * OnUpdateFailed runs. Callers poll DownLoadFinished, which only the full path sets.
 */
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// The start's version check and resource update, shown on the update panel, and prefab loading.
/// The update server tells of a newer build (the new-build notice) or resource version, which is
/// installed (asking first when only mobile data is on); prefabs load from the client's resources.
/// </summary>
public class DynamicResourceMG : BaseMonoMG<DynamicResourceMG>
{
    private const string kUpdatePanelPath = "ReservedResource/Prefab/Update/UpdatePanel";

    public bool DownLoadFinished;
    public bool isConfirmWifiDownload;

    private string m_Version;
    private int m_SubVersion;
    private bool m_UpdateFailed;
    private UpdatePanelScript m_UpdatePanel;

    /// <summary>
    /// Only version and subVersion are kept; they are what the server is told when PlayerPrefs
    /// holds no installed version.
    /// </summary>
    public void SetVersionNs(string platform, string version, int subVersion)
    {
        m_Version = version ?? "";
        m_SubVersion = subVersion;
    }

    public IEnumerator CheckVersionNeedDownLoad()
    {
        // Both flags are reset so a repeated check starts fresh; a panel left from an earlier run
        // is reused if still alive.
        DownLoadFinished = false;
        m_UpdateFailed = false;
        if (m_UpdatePanel == null)
        {
            GameObject prefab = Resources.Load(kUpdatePanelPath) as GameObject;
            m_UpdatePanel = NGUITools.AddChild(Singleton<UIMG>.Ins.Root, prefab).GetComponent<UpdatePanelScript>();
        }
        m_UpdatePanel.showInstruct(0);
        m_UpdatePanel.UpdatePercent(0f, 0);
        yield return null;

        // No network fails before any request is made.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            OnUpdateFailed();
            yield break;
        }

        // The update server at the platform's ResUpdateURL reports the newest build and resources; the
        // installed version is kept in the same keys VersionNsLogic shows.
        IPConfigConfig config = Singleton<ConfigMG>.Ins.m_IPConfigTable.GetConfigByKey(PlatformMG.ReadPlatformStr());
        UpdateServer.Release newest = UpdateServer.Server.Ins.Ask(config.ResUpdateURL, CurrentBundleVersion.version,
            PlayerPrefs.GetString("Version", m_Version), PlayerPrefs.GetInt("SubVersion", m_SubVersion));
        if (newest == null)
        {
            OnUpdateFailed();
            yield break;
        }
        // Builds compare part by part as numbers, so 1.10.0 is newer than 1.9.0; both strings must
        // parse as System.Version. The coroutine stops with DownLoadFinished still false.
        if (new Version(newest.Build) > new Version(CurrentBundleVersion.version))
        {
            m_UpdatePanel.ShowNoticePrefab();
            yield break;
        }
        // The defaults "" and -1 match no release, so a device with nothing stored always records
        // the server's version.
        bool needDownload = PlayerPrefs.GetString("Version", "") != newest.Version
            || PlayerPrefs.GetInt("SubVersion", -1) != newest.SubVersion;
        m_UpdatePanel.showInstruct(1);
        // Fills the label's format placeholder; version 1.3 with subversion 2 gives 1.3.2.
        m_UpdatePanel.labelInstruct.text = string.Format(m_UpdatePanel.labelInstruct.text, newest.Version + "." + newest.SubVersion);
        if (needDownload)
        {
            if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork && !isConfirmWifiDownload)
            {
                m_UpdatePanel.ShowWifiNotificationPrefab(this);
                // Polls once a frame; OnUpdateFailed ends both the wait and the coroutine.
                while (!isConfirmWifiDownload)
                {
                    if (m_UpdateFailed)
                    {
                        yield break;
                    }
                    yield return null;
                }
            }
            m_UpdatePanel.showInstruct(2);
            m_UpdatePanel.UpdatePercent(1f, 2);
            PlayerPrefs.SetString("Version", newest.Version);
            PlayerPrefs.SetInt("SubVersion", newest.SubVersion);
            // Saved at once so the next start compares against the new keys.
            PlayerPrefs.Save();
            m_UpdatePanel.BundleVersionLabel.text = VersionNsLogic.GetVersionText();
            yield return null;
        }
        m_UpdatePanel.UpdatePercent(1f, m_UpdatePanel.maxType - 1);
        yield return null;
        // DownLoadFinished is set only after the panel is gone.
        Destroy(m_UpdatePanel.gameObject);
        m_UpdatePanel = null;
        DownLoadFinished = true;
    }

    public void OnUpdateFailed()
    {
        m_UpdateFailed = true;
        if (m_UpdatePanel != null)
        {
            m_UpdatePanel.ShowUpdateFailedPrefab();
        }
    }

    public void HideUpdatePanelProgressNode()
    {
        if (m_UpdatePanel != null)
        {
            m_UpdatePanel.HideProgressNode();
        }
    }

    public UnityEngine.Object WWWLoadAssetbundlePrefab(string path)
    {
        // Loads by path under a Resources folder; Resources.Load returns null for a path it can't
        // find.
        return Resources.Load(path);
    }

    public UnityEngine.Object WWWLoadAssetbundlePrefab(string path, Type type)
    {
        return Resources.Load(path, type);
    }
}
