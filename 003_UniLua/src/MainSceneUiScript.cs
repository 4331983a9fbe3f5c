using UnityEngine;

/// <summary>
/// The main scene's root script the role screen keeps a reference to; it shows the role's name.
/// </summary>
public class MainSceneUiScript : MonoBehaviour
{
    public UILabel RoleName;

    void Start()
    {
        RoleName.text = Singleton<DataCenter>.Ins.m_PlayerData.PlayerName;
    }
}
