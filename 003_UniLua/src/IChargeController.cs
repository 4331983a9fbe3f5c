/*
 * Charge controller contract covering the charge list, item slot selection, payment results and
 * lookups by ID string.
 */
using System.Collections.Generic;

public interface IChargeController
{
    void setChargeFirstInfo(List<int> _noFirstChargeIdList);
    /// <summary>
    /// A call with no argument passes a null list.
    /// </summary>
    void SetChargeList(List<ChargeData> list = null);
    void ChargeSelectItem(ChargeItemSlot slot);
    void PayResultCallBack(bool ifSuccess, object data);
    void setGooglePlaySDKPriceInto();
    ChargeItemSlot GetCurrentChargeItemSlot();
    ChargeData getChargeDataByIDString(string IDString);
}
