using System;
using UnityEngine;

/// <summary>
/// One shop from the data tables or the server's shop reply. Its wares arrive as JSON text in w
/// ({"l":[...]}, a ShopModelItemList) and GenerateWares turns them into Wares.
/// </summary>
[Serializable]
public class ShopModel : WithId
{
    [SerializeField]
    private int i;          //Shop id
    [SerializeField]
    private string w;       //Wares as JSON

    [NonSerialized]
    private ShopModelItemList wares;

    public int ShopId { get { return i; } }

    public ShopModelItemList Wares { get { return wares; } }

    public override string GetId()
    {
        return i.ToString();
    }

    /// <summary>
    /// Parses w and numbers the wares by position, the index the server expects in a purchase.
    /// Empty text gives a shop with no wares.
    /// </summary>
    public void GenerateWares()
    {
        if (!string.IsNullOrEmpty(w))
        {
            wares = JsonUtility.FromJson<ShopModelItemList>(w);
        }
        if (wares == null || wares.List == null)
        {
            wares = JsonUtility.FromJson<ShopModelItemList>("{\"l\":[]}");
        }
        wares.SetItemIndex();
    }

    /// <summary>
    /// Finds the first ware that gives itemId (ToId), or that costs it (FromId) when byFromId is
    /// set; null when there is none.
    /// </summary>
    public ShopModelItem GetShopModelItem(string itemId, bool byFromId)
    {
        if (wares == null)
        {
            return null;
        }
        return wares.List.Find(item => (byFromId ? item.FromId : item.ToId) == itemId);
    }
}
