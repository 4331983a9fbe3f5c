/// <summary>
/// Result codes the game server answers with; SEC_OK (0) is success.
/// </summary>
public enum SrvErrorCode
{
    SEC_OK = 0,
    SEC_ROLE_NOT_FOUND,
    SEC_ROLE_NOT_FRIEND,
    SEC_ROLE_ITEM_NOT_FOUND,
    SEC_ADD_FRIENDSENERGY_IS_FULL,
    SEC_FRIENDPRAISE_FAILED_PRAISED,
    SEC_FRIENDPRAISE_NOT_FIND_FRIEND,
    SEC_GUILD_NUM_LIMIT,
    SEC_GUILD_REVIEW_USER_OTHERGUILD,
    SEC_FRIENDLIST_NULL = 1411
}
