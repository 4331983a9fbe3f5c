using UnityEngine;

/// <summary>
/// Counts the friend challenge cooldown down in seconds.
/// </summary>
public class FriendCD : BaseMonoMG<FriendCD>
{
    public float FriendChallangeCD;

    public void startCD(float cd)
    {
        FriendChallangeCD = cd;
    }

    void Update()
    {
        if (FriendChallangeCD > 0)
        {
            FriendChallangeCD = Mathf.Max(0, FriendChallangeCD - Time.deltaTime);
        }
    }
}
