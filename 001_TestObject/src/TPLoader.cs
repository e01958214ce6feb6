/*
 * Loads sprites from a Resources folder and turns them into a cropped sprite for a UI Image.
 * Initialize fills spr and names with the sprites at path+fileName, one per frame. Uncompressor
 * needs tempSpr from that step: it packs the sprites' textures into one atlas, writes it as a JPG
 * under streaming assets, then runs SingletonL.Instance.sb coroutines through SingletonL.Run whose
 * callbacks set temp. LoadBlur finally crops the result and assigns it to applied, with nameTake
 * naming the file and sprites throughout.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TPLoader : MonoBehaviour
{
    public string fileName;
    public string path;
    public List<Sprite> spr;
    public Sprite[] tempSpr;
    public List<string> names;
    public Sprite temp;
    public string nameTake;
    public Image applied;

    public void Initialize()
    {
        StartCoroutine(InitSprite());
    }

    private IEnumerator InitSprite()
    {
        // spr and names are appended to, never cleared, so a second Initialize adds the same
        // sprites again.
        tempSpr = Resources.LoadAll<Sprite>(path+fileName);

        yield return new WaitForFixedUpdate();
        for (int x = 0; x < tempSpr.Length; x++)
        {
            spr.Add(tempSpr[x]);
            names.Add(tempSpr[x].name);
            yield return null;
        }
    }

    private Sprite DirectTake(string name)
    {
        // Looks the sprite up through the parallel names list; an unknown name gives index -1, and
        // the list indexer then throws ArgumentOutOfRangeException.
        return  spr[names.IndexOf(name)];
    }

    public void Uncompressor()
    {
        StartCoroutine(Uncompress());
    }

    private IEnumerator UncompressAtlas()
    {
        Sprite[] t = new Sprite[tempSpr.Length];
        Texture2D[] tex = new Texture2D[tempSpr.Length];
        for (int a = 0; a < tempSpr.Length; a++)
        {
            t[a] = tempSpr[a];
            tex[a] = t[a].texture;
        }
        for (int u = 0; u < tex.Length; u++)
        {
            // Each texture is saved under its index, so the third one becomes "2-blur.jpg" in
            // SaverUncomp.
            byte[] tb = tex[u].EncodeToJPG();
            yield return StartCoroutine(SaverUncomp(tb, u.ToString()));
        }

        yield return null;
    }

    private IEnumerator Uncompress()
    {
        Sprite[] arrT = new Sprite[tempSpr.Length];
        Texture2D[] texArr = new Texture2D[tempSpr.Length];
        for (int a = 0; a < tempSpr.Length; a++)
        {
            arrT[a] = tempSpr[a];
            texArr[a] = arrT[a].texture;
        }
        yield return new WaitForFixedUpdate();
        // PackTextures with padding 0 and maxSize 2048 resizes tTemp to fit the packed result, so
        // its final size can differ from 2048 square.
        Texture2D tTemp = new Texture2D(2048, 2048);
        tTemp.PackTextures(texArr, 0, 2048, false);

        yield return new WaitForFixedUpdate();
        // Copying into an RGB24 texture drops alpha before the JPG encode; the size is read from
        // tTemp after packing.
        Texture2D texSave = new Texture2D(tTemp.width, tTemp.height, TextureFormat.RGB24, false);
        yield return new WaitForFixedUpdate();
        Color32[] col32 = tTemp.GetPixels32();
        yield return new WaitForFixedUpdate();
        yield return new WaitForFixedUpdate();
        texSave.SetPixels32(col32);
        yield return new WaitForFixedUpdate();
        texSave.Apply(false, false);

        yield return new WaitForFixedUpdate();
        byte[] saving = texSave.EncodeToJPG();
        yield return new WaitForFixedUpdate();
        yield return StartCoroutine(SaverUncomp(saving, nameTake));
    }

    private IEnumerator SaverUncomp(byte[] data, string name)
    {
        yield return null;
        byte[] saving = data;

        // Files land in an img folder under streaming assets as name plus "-blur.jpg", e.g.
        // nameTake "bg" gives img/bg-blur.jpg.
        string DBPath = Application.streamingAssetsPath + "/img/";
        yield return new WaitForFixedUpdate();
        System.IO.File.WriteAllBytes(DBPath + name+"-blur.jpg", saving);

        yield return StartCoroutine(SlicingUncompress(DBPath));
    }

    private IEnumerator SlicingUncompress(string DBPath)
    {
        // The callback stores the result in temp, which the lines after this yield read.
        yield return SingletonL.Run(SingletonL.Instance.sb._LoadBlurImage(nameTake), (Sprite output) =>
        {
            temp = output;
        });

        temp.name = nameTake;
        // Rebuilds a sprite over the whole loaded texture with pivot (0, -1) in normalized units
        // and 100 pixels per unit.
        Sprite tempSprite = Sprite.Create(temp.texture, new Rect(0, 0, temp.texture.width, temp.texture.height), Vector2.down, 100);
        tempSprite.name = temp.name;
        bool sk = false;
        yield return SingletonL.Run(SingletonL.Instance.sb._CreateBlurImage(tempSprite), (bool output) =>
        {
            sk = output;
        });
        yield return StartCoroutine(LoadBlur(tempSprite.name));
    }

    private IEnumerator LoadBlur(string nameS)
    {
        Sprite toApply = null;

        yield return SingletonL.Run(SingletonL.Instance.sb._LoadBlurImage(nameS), (Sprite output) =>
        {
            toApply = output;
        });

        toApply.name = nameS;

        Vector2 r = toApply.uv[0];
        Vector2 g = toApply.uv[1];
        Vector2 b = toApply.uv[2];

        // Crops a 600 x 960 region starting 10 px from the left and 50 px from the bottom, pivoted
        // at its top-left; the texture needs at least 610 x 1010 pixels for this rect to fit.
        Sprite final = Sprite.Create(toApply.texture, new Rect(10, 50, 600, 960), new Vector2(0, 1), 100);

        temp = final;
        applied.sprite = final;
    }
}
