using UnityEngine;

/// <summary>
/// Rank-point popup; the back button closes it through Close.
/// </summary>
public class RankPoint : MonoBehaviour
{
    private static RankPoint instance;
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

    public static void Close()
    {
        if (instance != null)
        {
            instance.gameObject.SetActive(false);
        }
    }
}
