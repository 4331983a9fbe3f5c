using UnityEngine;

// 主界面: the main scene's root script the role screen keeps a reference to.
public class MainSceneUiScript : MonoBehaviour
{
}
