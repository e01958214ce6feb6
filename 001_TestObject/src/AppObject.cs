/*
 * Drives one promoted-app entry in a list: it plays the fade-in, one-frame fade-in or fade-out
 * animator state on request, and on click plays the select sound and opens its stored url.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class AppObject : MonoBehaviour
{
    public RawImage appIcon;
    public TextMeshProUGUI appTitle;
    public TextMeshProUGUI appDesc;

    public string url;

    public void StartAnimation()
    {
        GetComponent<Animator>().Play("app_object_fade_in");
    }

    public void StartAnimationFast()
    {
        GetComponent<Animator>().Play("app_object_fade_in_1frame");
    }

    public void CloseAnimation()
    {
        GetComponent<Animator>().Play("app_object_fade_out");
    }

    public void ClickDownload()
    {
        AudioManager.instance.PlayUISFX(UISFX.SELECT);
        Application.OpenURL(url);
    }
}
