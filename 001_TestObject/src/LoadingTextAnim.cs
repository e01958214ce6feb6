/*
 * Cycles a TextMeshPro label through "Loading" followed by zero to three dots, holding each state
 * for five frames. This gives a 20-frame loop that runs for as long as the coroutine lives.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class LoadingTextAnim : MonoBehaviour
{
    private TextMeshProUGUI loadingText;
    void Start()
    {
        loadingText = GetComponent<TextMeshProUGUI>();
        StartCoroutine(Animate());
    }

    IEnumerator Animate()
    {
        while (true)
        {
            loadingText.text = "Loading";
            yield return StartCoroutine(WaitForFrames(5));
            loadingText.text = "Loading.";
            yield return StartCoroutine(WaitForFrames(5));
            loadingText.text = "Loading..";
            yield return StartCoroutine(WaitForFrames(5));
            loadingText.text = "Loading...";
            yield return StartCoroutine(WaitForFrames(5));
        }
    }

    IEnumerator WaitForFrames(int fr)
    {
        // Yields fr end-of-frame waits, so fr = 0 returns at once.
        for(int a = 0; a < fr; a++)
        {
            yield return new WaitForEndOfFrame();
        }
    }
}
