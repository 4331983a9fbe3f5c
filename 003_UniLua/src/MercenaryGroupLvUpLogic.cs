using UnityEngine;

// 佣兵团升级: the corps' level-up screen; it compares the energy before a level with the energy after.
public class MercenaryGroupLvUpLogic : MonoBehaviour
{
    public static int beforeCurrentEnergy;
}
