/// <summary>
/// Analytics payload of an in-app purchase: the store SKU bought.
/// </summary>
[System.Serializable]
public class UIDSKU
{
    public string sku;
}
