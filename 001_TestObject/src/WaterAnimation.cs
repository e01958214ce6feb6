/*
 * Animates a sprite every frame by drifting its position, scale and alpha, reversing direction
 * whenever a value crosses its limits. Start records the initial values and launches a coroutine
 * that runs the three steps forever.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class WaterAnimation : MonoBehaviour
{
    public float speedPosX;
    public float speedPosY;

    public float speedScaleX;
    public float speedScaleY;

    public float speedColor;

    [Header("Limit Posisi")]
    public float posMaxX;
    public float posMinX;
    public float posMaxY;
    public float posMinY;

    [Header("Limit Scale")]
    public float sizeMinX;
    public float sizeMaxX;
    public float sizeMinY;
    public float sizeMaxY;

    public SpriteRenderer sr;

    float initialAlpha;

    Vector3 initialPosition;
    Vector3 initialScale;

    void Start()
    {
        initialAlpha = sr.color.a;
        initialPosition = this.transform.position;
        initialScale = this.transform.localScale;

        StartCoroutine(Animate());
    }

    IEnumerator Animate()
    {
        while (true)
        {
            AnimatePosition();
            AnimateSize();
            AnimateColor();

            yield return null;
        }
    }

    /// <summary>
    /// Either axis passing its limit flips both speeds together. The moved position is still
    /// applied that frame, so it can pass the limit by one step. For example, speedPosX 0.5 with a
    /// 0.02 s frame moves 0.01.
    /// </summary>
    void AnimatePosition()
    {
        float transformVectorX = this.transform.position.x + speedPosX * Time.deltaTime;
        float transformVectorY = this.transform.position.y + speedPosY * Time.deltaTime;

        if (transformVectorX > posMaxX || transformVectorY > posMaxY)
        {
            speedPosX *= -1;
            speedPosY *= -1;
        }
        else if (transformVectorX < posMinX || transformVectorY < posMinY)
        {
            speedPosX *= -1;
            speedPosY *= -1;
        }

        this.transform.position = new Vector3(transformVectorX, transformVectorY, this.transform.position.z);
    }

    /// <summary>
    /// Follows the same rule for scale, and the new Vector3 has z set to 0.
    /// </summary>
    void AnimateSize()
    {
        float transformVectorX = this.transform.localScale.x + speedScaleX * Time.deltaTime;
        float transformVectorY = this.transform.localScale.y + speedScaleY * Time.deltaTime;

        if (transformVectorX > sizeMaxX || transformVectorY > sizeMaxY)
        {
            speedScaleX *= -1;
            speedScaleY *= -1;
        }
        else if (transformVectorX < sizeMinX || transformVectorY < sizeMinY)
        {
            speedScaleX *= -1;
            speedScaleY *= -1;
        }

        this.transform.localScale = new Vector3(transformVectorX, transformVectorY);
    }

    /// <summary>
    /// Alpha reverses at 1 or 0. That frame's value is written without clamping, so it may briefly
    /// leave 0..1.
    /// </summary>
    void AnimateColor()
    {
        float colorAlpha = sr.color.a + speedColor * Time.deltaTime;

        if (colorAlpha >= 1)
        {
            speedColor *= -1;
        }
        else if (colorAlpha <= 0)
        {
            speedColor *= -1;
        }

        sr.color = new Color(sr.color.r, sr.color.g, sr.color.b, colorAlpha);
    }
}
