/*
 * Award display contract; ShowAwardFromSrv is overloaded to accept either a list of
 * ItemData_Response or an ItemList_Response.
 */
using System.Collections.Generic;
using Cmd;

public interface IAwardController
{
    void SetAwardItemList(List<ItemData_Response> list);
    List<ItemData_Response> GetAwardItemList();
    void ShowAwardFromSrv(List<ItemData_Response> response_data);
    void ShowAwardFromSrv(ItemList_Response reponse_data);
    /// <summary>
    /// isAutoClose is false when the caller omits it.
    /// </summary>
    void ShowAwardByItemList(List<ItemData_Response> list, bool isAutoClose = false);
}
