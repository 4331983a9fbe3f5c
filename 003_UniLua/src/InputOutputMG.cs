using UnityEngine;

/// <summary>
/// Loads the game's resources by their path under Resources: prefabs and materials.
/// </summary>
public class InputOutputMG : Singleton<InputOutputMG>
{
    public GameObject LoadResource(string path)
    {
        GameObject go = Resources.Load(path, typeof(GameObject)) as GameObject;
        if (go == null)
        {
            DebugEx.Error("InputOutputMG: no resource at " + path);
        }
        return go;
    }

    public Material LoadMaterial(string path)
    {
        return Resources.Load(path, typeof(Material)) as Material;
    }
}
