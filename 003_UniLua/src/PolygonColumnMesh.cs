/*
 * Value struct of column radii, height and segment count; copies of it share the same Mesh
 * reference.
 */
using UnityEngine;

public struct PolygonColumnMesh
{
    public float fColumnTopRadius;
    public float fColumnBottomRadius;
    public float fColumnHeight;
    public int iColumnSegment;
    public bool bClose;
    public Mesh mesh;
}
