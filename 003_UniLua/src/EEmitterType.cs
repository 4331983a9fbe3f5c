/// <summary>
/// Eleven emitter kinds with implicit values 0 to 10; Directional is zero and the default.
/// </summary>
public enum EEmitterType
{
    Directional,
    Sphere,
    Box,
    Column,
    Track,
    Mesh,
    Ribbon,
    PolygonCone,
    PolygonSphere,
    Lightning,
    PointLight
}
