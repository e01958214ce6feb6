using UnityEngine;

/// <summary>
/// Feedback popup; the back button closes it through Disable.
/// </summary>
public class FeedbackManager : BackClosedPopup<FeedbackManager>
{
    public static void Disable()
    {
        Hide();
    }
}
