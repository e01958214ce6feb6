/// <summary>
/// Social screen tabs, numbered explicitly from 0 through 3 in order.
/// </summary>
public enum SocialTabCategory
{
    INGAME = 0,
    REQUEST = 1,
    PENDING = 2,
    SEARCH = 3,
}
