/*
 * Keeps one persistent SingletonL, created on demand when none is in the scene, which owns a
 * SpriteBlur. SpriteBlur's coroutines downsample a sprite, box-blur it and save it as a JPG under
 * the persistent data path, then later load that file back as a Sprite. Run wraps either coroutine
 * so a caller receives its last yielded value: true from _CreateBlurImage, a Sprite or null from
 * _LoadBlurImage. _CreateBlurImage also sends progress text to TitleScreen.instance, so one must
 * exist while it runs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine.UI;

public class SingletonL : MonoBehaviour
{
    static SingletonL instance = null;
    public SpriteBlur sb;

    /// <summary>
    /// Searches the scene first and only builds a new "SingletonLoader" object when nothing is
    /// found. AddComponent runs Awake at once, so sb is set before the getter returns.
    /// </summary>
    public static SingletonL Instance
    {
        get
        {
            if (instance == null)
            {
                instance = FindObjectOfType<SingletonL>();
                if (instance == null)
                {
                    GameObject singleton = new GameObject("SingletonLoader");
                    DontDestroyOnLoad(singleton);
                    instance = singleton.AddComponent<SingletonL>();
                }
            }
            else
                DontDestroyOnLoad(instance.gameObject);

            return instance;
        }
    }

    private void Awake()
    {
        // Set as the object is made, so Instance.sb is ready before any Start reads it.
        sb = new SpriteBlur(this.gameObject);
    }

    private void Update()
    {
        
    }

    //Just a simple way to execute the coroutine and provide the result.
    public static System.Collections.IEnumerator Run<T>(System.Collections.IEnumerator target, Action<T> output)
    {
        // result keeps the latest Current and is passed to output once the target ends. Each item
        // is re-yielded so Unity still honours WaitForSeconds and WWW waits. For a value type T
        // such as bool, a target that yields nothing leaves result null and the cast throws.
        object result = null;
        while (target.MoveNext())
        {
            result = target.Current;
            yield return result;
        }

        output((T)result);
    }
}

public class SpriteBlur
{
    public GameObject singleton;
    private string DBPath = Application.streamingAssetsPath + "/" ;
    private Texture2D tex2d;
    private Sprite blurSprite;
    private float monitor;

    public SpriteBlur(GameObject _singleton)
    {
        singleton = _singleton;
    }

    /// <summary>
    /// Builds a half-size copy of the sprite's rect, then box-blurs it in place and writes it as a
    /// JPG named after the sprite under the persistent data path. The final yield is true.
    /// </summary>
    public IEnumerator _CreateBlurImage(Sprite _originalSprite)
    {
        // An RGB24 copy of the whole texture; textureRect is in texture pixels, so its coordinates
        // index this copy directly, atlas sprites included.
        Texture2D texTemp = new Texture2D(_originalSprite.texture.width, _originalSprite.texture.height, TextureFormat.RGB24, true);
        Color32[] colpx = _originalSprite.texture.GetPixels32();
        texTemp.SetPixels32(colpx);
        texTemp.Apply(false);

        Texture2D tex2d = new Texture2D((int)_originalSprite.textureRect.width / 2, (int)_originalSprite.textureRect.height / 2, TextureFormat.RGB24, true);

        // Centre minus half size gives the rect's lower-left corner.
        int startX = (int)_originalSprite.textureRect.center.x - (int)(_originalSprite.textureRect.width / 2f);
        int startY = (int)_originalSprite.textureRect.center.y - (int)(_originalSprite.textureRect.height / 2f);
        int endX = startX + tex2d.width;
        int endY = startY + tex2d.height;
        int offsetX = 0;
        int offsetY = 0;

        for (int y = startY; y < endY; y++)
        {
            // Yields once per row so the copy spreads across frames.
            yield return null;
            for (int x = startX; x < endX; x++)
            {
                // offsetX equals x - startX, so the source column is startX + 2*(x - startX):
                // every other pixel. For a 128-wide rect at x 64, destination columns 0..63 read
                // source columns 64, 66 ... 190; offsetY halves rows the same way.
                Color c = texTemp.GetPixel(x + offsetX, y + offsetY);
                tex2d.SetPixel(x - startX, y - startY, c);
                offsetX++;
            }
            offsetX = 0;
            offsetY++;
            TitleScreen.instance.ChangeLoadingMenu(0f, y + "/" + endY);
        }
        tex2d.Apply();

        float avgR = 0f;
        float avgG = 0f;
        float avgB = 0f;
        int blurPixelCount = 0;
        int blurSize = 10;

        for (int x = 0; x < tex2d.width; x++)
        {
            yield return new WaitForSeconds(Time.deltaTime * 3.5f);
            for (int y = 0; y < tex2d.height; y++)
            {
                avgR = 0f;
                avgG = 0f;
                avgB = 0f;
                blurPixelCount = 0;
                TitleScreen.instance.ChangeLoadingMenu(0f, y + "/" + tex2d.height);

                // The 10x10 block reaches only right and up from (x, y), clipped at the edges. It
                // never reads a pixel this pass already overwrote (lower columns, or lower rows in
                // column x), which is why results can be written back in place. At the top-right
                // corner the block holds one pixel, so the count is never zero.
                for (int bx = x; bx < x + blurSize && bx < tex2d.width; bx++)
                {
                    for (int by = y; by < y + blurSize && by < tex2d.height; by++)
                    {
                        Color c = tex2d.GetPixel(bx, by);
                        avgR += c.r;
                        avgG += c.g;
                        avgB += c.b;
                        blurPixelCount++;
                    }
                    TitleScreen.instance.ChangeLoadingMenu(0f, bx + "/" + tex2d.width);
                }

                avgR /= blurPixelCount;
                avgG /= blurPixelCount;
                avgB /= blurPixelCount;
                tex2d.SetPixel(x, y, new Color(avgR, avgG, avgB));
            }
        }
        tex2d.Apply();

        yield return new WaitForSeconds(Time.deltaTime);
        byte[] jpgBytes = tex2d.EncodeToJPG();
        // An existing file of that name is replaced.
        System.IO.File.WriteAllBytes(Application.persistentDataPath + "/" + _originalSprite.name + ".jpg", jpgBytes);

        yield return true;
    }

    /// <summary>
    /// Loads the image _CreateBlurImage wrote for that sprite name. The last yield is a centred
    /// sprite at 100 pixels per unit, or null when no texture was returned.
    /// </summary>
    public IEnumerator _LoadBlurImage(string imgName)
    {
        string nm = imgName;
        string fileName = "file://" + Application.persistentDataPath + "/" + nm + ".jpg";
        WWW wwwTex = new WWW(fileName);
        // Suspends until the load completes.
        yield return wwwTex;

        if (wwwTex.texture != null)
        {
            yield return new WaitForSeconds(Time.deltaTime);
            Sprite spr = Sprite.Create(wwwTex.texture, new Rect(0f, 0f, wwwTex.texture.width, wwwTex.texture.height), new Vector2(0.5f, 0.5f), 100f);
            yield return spr;
        }
        else
        {
            yield return null;
        }
    }
}
