/// <summary>
/// Names the string item codes used for coins, diamonds and gacha tickets.
/// </summary>
public static class Currency
{
    public const string COIN = "IT0035";
    public const string DIAMOND = "IT0036";
    public const string GACHA_TICKET = "IT0037";
}
