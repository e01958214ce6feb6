// Stand-in for the Android local-notification plugin LocalNotificationAgasper (a native SDK, not
// rebuilt): nothing reaches the device; it holds the ids of the notifications scheduled and not cleared.
using System.Collections.Generic;
using UnityEngine;

public static class LocalNotificationAgasper
{
    private static readonly List<int> scheduled = new List<int>();

    /// <summary>
    /// Buttons of a notification (the game passes none).
    /// </summary>
    public enum Action
    {
    }

    /// <summary>
    /// Schedules a notification delayMs milliseconds from now and returns its id.
    /// </summary>
    public static int SendNotification(int id, long delayMs, string title, string message, Color bgColor, bool sound, bool vibrate, bool lights, string bigIcon, string soundName, string channel, Action[] actions)
    {
        scheduled.Add(id);
        return id;
    }

    public static void ClearNotifications()
    {
        scheduled.Clear();
    }
}
