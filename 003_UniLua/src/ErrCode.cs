/// <summary>
/// Error codes: zero means success, and the other codes are explicit numbers from 10000 upward.
/// </summary>
public enum ErrCode
{
    Err_Successed = 0,
    Err_Config_Table_KeyNotExist = 10000,
    Err_Event_Handler_KeyNotExist = 10001
}
