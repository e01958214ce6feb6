using UnityEngine;

/// <summary>
/// The waiting overlay (UiManager's "LoadingNetwork"). It says it is connecting unless
/// IsNotConnecting was set for this showing, as when a screen loads its own content; hiding the
/// overlay clears the flag.
/// </summary>
public class LoadingNetwork : MonoBehaviour
{
    public static bool IsNotConnecting = false;

    [SerializeField]
    private GameObject connectingText;

    private void OnEnable()
    {
        if (connectingText != null)
        {
            connectingText.SetActive(!IsNotConnecting);
        }
    }

    private void OnDisable()
    {
        IsNotConnecting = false;
    }
}
