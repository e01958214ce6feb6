/*
 * Fades a canvas group in by 0.05 each frame, holds it fully visible for timeShow seconds, fades
 * it out the same way, then loads the scene at build index 1. Each fade step is a coroutine that
 * starts a new copy of itself instead of looping.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GarsavoLogo : MonoBehaviour
{
    [SerializeField] private CanvasGroup garsavoLogo;
    [SerializeField] private float timeShow;

    private void Start()
    {
        StartCoroutine(FadeIn());
    }

    IEnumerator FadeIn()
    {
        yield return new WaitForSeconds(0.0f);
        garsavoLogo.alpha += 0.05f;

        if (garsavoLogo.alpha < 1)
        {
            StartCoroutine(FadeIn());
        }
        else
        {
            // Invoke looks the method up by its name string, so renaming CallFadeOut stops the
            // fade-out without any compile error.
            Invoke("CallFadeOut", timeShow);
        }
    }

    void CallFadeOut()
    {
        StartCoroutine(FadeOut());
    }

    IEnumerator FadeOut()
    {
        yield return new WaitForSeconds(0.0f);
        garsavoLogo.alpha -= 0.05f;

        if(garsavoLogo.alpha <= 0)
        {
            StartCoroutine(CallScene());
        }
        else
        {
            StartCoroutine(FadeOut());
        }
    }

    IEnumerator CallScene()
    {
        yield return new WaitForSeconds(0.0f);
        // Runs once alpha reaches zero or below; build index 1 is the scene that follows the logo.
        UnityEngine.SceneManagement.SceneManager.LoadScene(1);
    }
}
