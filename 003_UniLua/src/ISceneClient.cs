/*
 * Scene contract whose load and unload calls each return a bool.
 */
using UnityEngine;

[ExecuteInEditMode]
public interface ISceneClient
{
    bool LoadScene(string sceneName, int iParameter);
    bool UnloadScene();
}
