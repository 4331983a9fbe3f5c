/*
 * Holds the rank, name and damage labels that one ranking row fills in.
 */
using UnityEngine;

public class WorldBossRankingItem : MonoBehaviour
{
    public UILabel m_Hurt;
    public UILabel m_Name1;
    public UILabel m_Order;
}
