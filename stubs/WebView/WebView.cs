// Stand-in for the native in-app web view WebView (a platform plugin, not rebuilt): nothing is shown;
// it holds the pages loaded (for GoBack / GoForward), the area given and whether it is shown.
using System.Collections.Generic;
using UnityEngine;

public static class WebView
{
    private static readonly List<string> history = new List<string>();
    private static int current = -1;
    private static RectTransform area;
    private static bool shown;

    /// <summary>
    /// Loads url into the area of rect; pages after the current one are dropped, as in a browser.
    /// </summary>
    public static void LoadUrlOnUI(string url, RectTransform rect)
    {
        if (current < history.Count - 1)
        {
            history.RemoveRange(current + 1, history.Count - current - 1);
        }
        history.Add(url);
        current = history.Count - 1;
        area = rect;
    }

    public static void Show()
    {
        shown = true;
    }

    public static void Hide()
    {
        shown = false;
    }

    public static void GoBack()
    {
        if (current > 0)
        {
            current--;
        }
    }

    public static void GoForward()
    {
        if (current < history.Count - 1)
        {
            current++;
        }
    }

    /// <summary>
    /// Closes the view and forgets its pages.
    /// </summary>
    public static void Destroy()
    {
        history.Clear();
        current = -1;
        area = null;
        shown = false;
    }
}
