using System;
using System.Text;
using UnityEngine;

public class VersionNsLogic : MonoBehaviour 
{
    //平台
    public string platform;

    //大版本
    public string Version;
    public static string s_BigVersion;

    /// <summary>
    /// 小版本号
    /// </summary>
    public int SubVersion;
    public static int s_subVersion;
    // Use this for initialization
    void Awake()
    {
        // The statics let GetVersionText work without an instance, so this must run before any
        // call to it.
        s_BigVersion = Version;
        s_subVersion = SubVersion;
        DebugEx.PDebug("DefaultVersion " + Version + "." + SubVersion);
        DynamicResourceMG.Ins.SetVersionNs(platform, Version, SubVersion);
    }

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


    //返回version的名称
    public static string GetVersionText()
    {
        string versionstr = CurrentBundleVersion.version + "." +
            PlayerPrefs.GetString("Version", s_BigVersion) + "." + //大版本号
            PlayerPrefs.GetInt("SubVersion", s_subVersion);//小的版本号
        return versionstr;
    }
}
