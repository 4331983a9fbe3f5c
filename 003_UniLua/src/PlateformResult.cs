/// <summary>
/// What a platform SDK call answers; the SDKs report their outcome later through their receivers.
/// </summary>
public class PlateformResult
{
}
