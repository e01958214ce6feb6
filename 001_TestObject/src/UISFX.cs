/// <summary>
/// Interface sound effects, numbered 0 to 10 in declaration order.
/// </summary>
public enum UISFX
{
    ARROW = 0,
    BACK,
    GO_BATTLE,
    CLOSE_WINDOW,
    ITEM_PURCHASE,
    SELECT,
    MOVE_PAGE,
    TRADE,
    GACHA,
    ANIMATION,
    WIN_LOSE
}
