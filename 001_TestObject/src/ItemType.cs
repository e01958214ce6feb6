/// <summary>
/// Integer codes for item categories, running from potions at 1 to cards at 13 with no constant for
/// 12; TYPE_ALL is -1 and TYPE_ITEM is 99, both outside that range.
/// </summary>
public static class ItemType
{
    public const int TYPE_ITEM = 99;
    public const int TYPE_ALL = -1;
    public const int TYPE_POTION = 1;
    public const int TYPE_EVOMATERIAL = 2;
    public const int TYPE_CURRENCY = 3;
    public const int TYPE_KEY = 4;
    public const int TYPE_CHEST = 5;
    public const int TYPE_TICKET = 6;
    public const int TYPE_UPGRADEMAT = 7;
    public const int TYPE_SHARD = 8;
    public const int TYPE_PACK = 9;
    public const int TYPE_BOX = 10;
    public const int TYPE_STAMINA_POTION = 11;
    public const int TYPE_CARD = 13;
}
