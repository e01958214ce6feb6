/*
 * Test harness: CreateBlur writes the sprite's blurred JPG through the shared SpriteBlur, and
 * LoadImage reads it back by the sprite's name into the image.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class TestBlur : MonoBehaviour
{
    public Sprite sprite;
    public Image image;
    SpriteBlur sb;

    void Start()
    {
        sb = SingletonL.Instance.sb;
    }

    public void CreateBlur()
    {
        StartCoroutine(CoroutineGo());
    }

    IEnumerator CoroutineGo()
    {
        bool sl = false;
        yield return SingletonL.Run (sb._CreateBlurImage(sprite), (bool output) =>
        {
            sl = output;
        });
    }

    public void LoadImage()
    {
        StartCoroutine(CoroutineLoad());
    }

    IEnumerator CoroutineLoad()
    {
        Sprite bi = null;
        yield return SingletonL.Run(sb._LoadBlurImage(sprite.name), (Sprite output) =>
        {
            bi = output;
        });
        // bi is null when no texture was loaded, which clears the image.
        image.sprite = bi;
    }
}
