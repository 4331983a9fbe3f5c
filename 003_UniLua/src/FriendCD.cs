using UnityEngine;

// 好友挑战冷却: counts the friend challenge cooldown down in seconds.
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
