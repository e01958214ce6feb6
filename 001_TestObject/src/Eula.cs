using UnityEngine;

/// <summary>
/// Licence prompt shown on first launch; loading waits on isAgreementReached (see
/// InitializerStart). Accepting is remembered in PlayerPrefs "acceptEula", so later launches skip
/// the prompt.
/// </summary>
public class Eula : MonoBehaviour
{
    public bool isAgreementReached = false;

    /// <summary>
    /// Called by the accept button.
    /// </summary>
    public void Accept()
    {
        isAgreementReached = true;
        PlayerPrefs.SetInt("acceptEula", 1);
        PlayerPrefs.Save();
        gameObject.SetActive(false);
    }
}
