using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// PvP rank tiers from GameData's PvpPoints table: each row covers MinPoint to MaxPoint (both
/// included) and names a title and a badge icon.
/// </summary>
public static class RatingPoint
{
    /// <summary>
    /// The player's points before the last PvP battle, kept by GetCurrentPoint so the result
    /// screen can count from the old value to the new one.
    /// </summary>
    public static int OldPvpPoint;

    private static List<PvpPointModel> models;
    private static List<int> minPoints;
    private static List<int> maxPoints;

    /// <summary>
    /// The tier rows in table order; PvpMinPoints and PvpMaxPoints are indexed in parallel.
    /// </summary>
    public static List<PvpPointModel> PvpPointModels
    {
        get
        {
            Refresh();
            return models;
        }
    }

    public static List<int> PvpMinPoints
    {
        get
        {
            Refresh();
            return minPoints;
        }
    }

    public static List<int> PvpMaxPoints
    {
        get
        {
            Refresh();
            return maxPoints;
        }
    }

    public static void GetCurrentPoint()
    {
        OldPvpPoint = SessionManager.CurrentSession.GetUserModel().PVPPoint;
    }

    public static string GetTitle(int points)
    {
        Sprite badge;
        return GetTitle(points, out badge);
    }

    /// <summary>
    /// Title and badge of the tier holding points; points outside every tier get the nearest tier
    /// below (or the lowest one). An empty table gives an empty title and no badge.
    /// </summary>
    public static string GetTitle(int points, out Sprite badge)
    {
        PvpPointModel tier = FindTier(points);
        if (tier == null)
        {
            badge = null;
            return string.Empty;
        }
        badge = SpriteManager.GetSprite(tier.IconName);
        return tier.Title;
    }

    /// <summary>
    /// The row whose range holds points; otherwise the row with the highest MinPoint not above
    /// points (above the top tier, or in a gap between rows), or the lowest row when points are
    /// below them all.
    /// </summary>
    private static PvpPointModel FindTier(int points)
    {
        PvpPointModel below = null;
        PvpPointModel lowest = null;
        foreach (PvpPointModel model in PvpPointModels)
        {
            if (points >= model.MinPoint && points <= model.MaxPoint)
            {
                return model;
            }
            if (model.MinPoint <= points && (below == null || model.MinPoint > below.MinPoint))
            {
                below = model;
            }
            if (lowest == null || model.MinPoint < lowest.MinPoint)
            {
                lowest = model;
            }
        }
        return below != null ? below : lowest;
    }

    /// <summary>
    /// Rebuilds the boundary lists when GameData holds a different table than last time.
    /// </summary>
    private static void Refresh()
    {
        List<PvpPointModel> list = GameData.Instance.PvpPoints.List;
        if (models == list && minPoints != null)
        {
            return;
        }
        models = list;
        minPoints = new List<int>();
        maxPoints = new List<int>();
        foreach (PvpPointModel model in list)
        {
            minPoints.Add(model.MinPoint);
            maxPoints.Add(model.MaxPoint);
        }
    }
}
