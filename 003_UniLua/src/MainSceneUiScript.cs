using UnityEngine;

// 主界面: the main scene's root script the role screen keeps a reference to; it shows the role's name.
public class MainSceneUiScript : MonoBehaviour
{
    public UILabel RoleName;

    void Start()
    {
        RoleName.text = Singleton<DataCenter>.Ins.m_PlayerData.PlayerName;
    }
}
