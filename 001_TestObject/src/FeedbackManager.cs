using UnityEngine;

/// <summary>
/// Feedback popup; the back button closes it through Disable.
/// </summary>
public class FeedbackManager : MonoBehaviour
{
    private static FeedbackManager instance;
    public static bool isActive;

    private void Awake()
    {
        instance = this;
    }

    private void OnEnable()
    {
        isActive = true;
    }

    private void OnDisable()
    {
        isActive = false;
    }

    public static void Disable()
    {
        if (instance != null)
        {
            instance.gameObject.SetActive(false);
        }
    }
}
