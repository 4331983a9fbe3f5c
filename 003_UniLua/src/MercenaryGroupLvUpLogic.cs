using UnityEngine;

/// <summary>
/// The corps' level-up screen; it compares the energy before a level with the energy after.
/// </summary>
public class MercenaryGroupLvUpLogic : MonoBehaviour
{
    public static int beforeCurrentEnergy;
}
