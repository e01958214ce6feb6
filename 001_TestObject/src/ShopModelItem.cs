/*
 * Serializable shop entry with all fields public; index is filled afterward by
 * ShopModelItemList.SetItemIndex.
 */
using System;

[Serializable]
public class ShopModelItem
{
    public int index;
    public string FromId;
    public string ToId;
    public int FromQty;
    public int ToQty;
    public int SaleFrom;
    public int SaleTo;
}
