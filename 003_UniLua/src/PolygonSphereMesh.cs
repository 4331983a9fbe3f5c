/*
 * Value struct of sphere radius and segment and height counts; copies of it share one Mesh
 * reference.
 */
using UnityEngine;

public struct PolygonSphereMesh
{
    public float fSphereRadius;
    public int iSphereSegment;
    public int iSphereHeight;
    public bool bHalfSphere;
    public bool bSphereTextureCover;
    public Mesh mesh;
}
