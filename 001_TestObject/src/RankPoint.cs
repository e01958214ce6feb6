using UnityEngine;

/// <summary>
/// Rank-point popup; the back button closes it through Close.
/// </summary>
public class RankPoint : BackClosedPopup<RankPoint>
{
    public static void Close()
    {
        Hide();
    }
}
