/*
 * Callback taking a SimpleRole_List, used by IFriendController's friend search and recommendation.
 */
using Cmd;

public delegate void SearchFriendByNameCallBack(SimpleRole_List roleInfor);
