/*
 * Value struct of box width, height and depth; copies of it share one Mesh reference.
 */
using UnityEngine;

public struct PolygonCubeMesh
{
    public float fBoxWidth;
    public float fBoxHeight;
    public float fBoxDepth;
    public bool bBoxTextureCover;
    public Mesh mesh;
}
