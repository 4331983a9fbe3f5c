// Stand-in for Unity's Standard Assets CombineChildren: merges the children's meshes into one mesh on this object.
using System.Collections.Generic;
using UnityEngine;

public class CombineChildren : MonoBehaviour
{
    // The children's quads, in this object's space, become one mesh with the first child's material.
    public void startCombine()
    {
        List<Vector3> vertices = new List<Vector3>();
        List<Vector2> uv = new List<Vector2>();
        List<int> triangles = new List<int>();
        Material material = null;
        foreach (MeshFilter filter in GetComponentsInChildren<MeshFilter>())
        {
            if (filter.gameObject == gameObject || filter.mesh == null)
            {
                continue;
            }
            int offset = vertices.Count;
            foreach (Vector3 v in filter.mesh.vertices)
            {
                vertices.Add(transform.InverseTransformPoint(filter.transform.TransformPoint(v)));
            }
            uv.AddRange(filter.mesh.uv);
            foreach (int t in filter.mesh.triangles)
            {
                triangles.Add(offset + t);
            }
            // The children's renderers stay on, and one material serves the whole mesh, unlike the
            // Standard Assets script, which switches them off and combines per material.
            MeshRenderer renderer = filter.GetComponent<MeshRenderer>();
            if (material == null && renderer != null)
            {
                material = renderer.material;
            }
        }
        MeshFilter combined = GetComponent<MeshFilter>() ?? gameObject.AddComponent<MeshFilter>();
        combined.mesh = new Mesh();
        combined.mesh.vertices = vertices.ToArray();
        combined.mesh.uv = uv.ToArray();
        combined.mesh.triangles = triangles.ToArray();
        (GetComponent<MeshRenderer>() ?? gameObject.AddComponent<MeshRenderer>()).material = material;
    }
}
