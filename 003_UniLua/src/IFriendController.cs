/*
 * Friend controller contract; the add and delete calls take a FriendAddSuccessCallBack, while name
 * search and recommendation report a SimpleRole_List through SearchFriendByNameCallBack.
 */
using Cmd;

public interface IFriendController
{
    /// <summary>
    /// Adds by int uid; the overload on the next line takes a SimpleRole instead.
    /// </summary>
    void AddNewFriend(int uid, FriendAddSuccessCallBack callback);
    void AddNewFriend(SimpleRole friendInfor, FriendAddSuccessCallBack callback);
    void RefreshFriendList();
    void SearchFriendByName(string name, SearchFriendByNameCallBack callback);
    void RecommendFriend(SearchFriendByNameCallBack callback);
    void DeleteFriend(int uid, FriendAddSuccessCallBack callback);
    void PrepareFriendChallange(int challangeFriendId);
    void PraiseFriend(int uid);
    void GetPraisedReward(int awardId);
    void LoadFriendLog();
    void RefreshBePraisedRewardList();
}
