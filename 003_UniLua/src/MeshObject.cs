using UnityEngine;

/// <summary>
/// A sprite of a texture atlas shown as a quad mesh on its object. The file set before the object
/// starts is shown when it starts; ShowFile shows one at once.
/// </summary>
public class MeshObject : MonoBehaviour
{
    private string m_File;
    private string m_Sheet;

    void Start()
    {
        ShowFile(m_File, m_Sheet);
    }

    public void SetFile(string file, string sheet)
    {
        m_File = file;
        m_Sheet = sheet;
    }

    public void ShowFile(string file, string sheet)
    {
        TexTexture tex = Singleton<TextureAtlasMG>.Ins.getTextureByName(file, sheet);
        if (tex == null)
        {
            return;
        }
        MeshFilter filter = GetComponent<MeshFilter>();
        if (filter == null)
        {
            filter = gameObject.AddComponent<MeshFilter>();
        }
        MeshRenderer renderer = GetComponent<MeshRenderer>();
        if (renderer == null)
        {
            renderer = gameObject.AddComponent<MeshRenderer>();
        }
        Mesh mesh = new Mesh();
        mesh.vertices = tex.getMeshVertices();
        mesh.uv = tex.getUv();
        // Two triangles over the four corners make the quad.
        mesh.triangles = new int[] { 0, 1, 2, 0, 2, 3 };
        filter.mesh = mesh;
        renderer.material.mainTexture = tex.attachedTexture;
    }
}
