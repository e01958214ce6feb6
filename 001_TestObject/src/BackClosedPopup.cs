using UnityEngine;

/// <summary>
/// A popup the back button closes: isActive tells whether it shows, Hide closes the one in the
/// scene. Each popup type keeps its own instance and flag.
/// </summary>
public abstract class BackClosedPopup<T> : MonoBehaviour where T : BackClosedPopup<T>
{
    protected static T instance;
    public static bool isActive;

    private void Awake()
    {
        instance = (T)this;
    }

    private void OnEnable()
    {
        isActive = true;
    }

    private void OnDisable()
    {
        isActive = false;
    }

    protected static void Hide()
    {
        if (instance != null)
        {
            instance.gameObject.SetActive(false);
        }
    }
}
