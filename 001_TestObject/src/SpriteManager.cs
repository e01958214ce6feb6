using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Finds UI sprites by name. LoadAllSprite loads the sprite folders under Resources into
/// SpriteData's lists; a name not in them is loaded on its own, and a sprite that does not exist
/// gives a blank placeholder, never null. Counter/BaseValue drive the title screen's bar while
/// UiManager makes the UI prefabs: BaseValue is one prefab's share.
/// </summary>
public class SpriteManager : MonoBehaviour
{
    private const string spriteFolder = "Sprites";
    private const string pngSpriteFolder = "PngSprites";
    // Skill pictures, by the skill's resource name (as UIBattle loads them).
    private const string skillFolder = "Prefabs/Skills";

    private static SpriteManager ins;
    private static Sprite blank;

    public static float BaseValue = 0f;
    public static float Counter = 0f;

    /// <summary>
    /// Made on first use when no scene object holds one.
    /// </summary>
    public static SpriteManager instance
    {
        get
        {
            if (ins == null)
            {
                ins = FindObjectOfType<SpriteManager>();
                if (ins == null)
                {
                    ins = new GameObject("SpriteManager").AddComponent<SpriteManager>();
                }
            }
            return ins;
        }
    }

    private void Awake()
    {
        ins = this;
    }

    public IEnumerator LoadAllSprite()
    {
        Counter = 0f;
        int prefabs = UiManager.GetAllPrefabsCount;
        BaseValue = prefabs > 0 ? 1f / prefabs : 0f;

        SpriteData.AllSprite = new List<Sprite>();
        SpriteData.AllSpriteNames = new List<string>();
        AddAll(Resources.LoadAll<Sprite>(spriteFolder), SpriteData.AllSprite, SpriteData.AllSpriteNames);
        yield return null;
        AddAll(Resources.LoadAll<Sprite>(skillFolder), SpriteData.AllSprite, SpriteData.AllSpriteNames);
        yield return null;

        SpriteData.AllPngSprite = new List<Sprite>();
        SpriteData.AllPngSpriteNames = new List<string>();
        AddAll(Resources.LoadAll<Sprite>(pngSpriteFolder), SpriteData.AllPngSprite, SpriteData.AllPngSpriteNames);
        yield return null;
    }

    public static Sprite GetSprite(string name)
    {
        Sprite sprite = Find(SpriteData.AllSprite, SpriteData.AllSpriteNames, name);
        if (sprite == null)
        {
            sprite = Resources.Load<Sprite>(spriteFolder + "/" + name);
        }
        if (sprite == null)
        {
            sprite = Resources.Load<Sprite>(skillFolder + "/" + name);
        }
        return sprite != null ? sprite : Blank();
    }

    public static Sprite GetPngSprite(string name)
    {
        Sprite sprite = Find(SpriteData.AllPngSprite, SpriteData.AllPngSpriteNames, name);
        if (sprite == null)
        {
            sprite = Resources.Load<Sprite>(pngSpriteFolder + "/" + name);
        }
        return sprite != null ? sprite : Blank();
    }

    /// <summary>
    /// Element icon by element resource name, e.g. "EARTH" gives "element_earth".
    /// </summary>
    public static Sprite TakeElement(string element)
    {
        return GetSprite("element_" + element.ToLower());
    }

    /// <summary>
    /// Skill frame by element resource name ("ULTRA" for ultimate skills), e.g. "frame_skill_earth".
    /// </summary>
    public static Sprite TakeFrameSkill(string element)
    {
        return GetSprite("frame_skill_" + element.ToLower());
    }

    /// <summary>
    /// Grade badge by grade id (1 C, 2 B, 3 A), e.g. 1 gives "grade_c".
    /// </summary>
    public static Sprite TakeGrade(int grade)
    {
        return GetSprite(("grade_" + (Grade)grade).ToLower());
    }

    private static void AddAll(Sprite[] sprites, List<Sprite> list, List<string> names)
    {
        if (sprites == null)
        {
            return;
        }
        for (int i = 0; i < sprites.Length; i++)
        {
            list.Add(sprites[i]);
            names.Add(sprites[i].name);
        }
    }

    private static Sprite Find(List<Sprite> list, List<string> names, string name)
    {
        if (list == null || names == null)
        {
            return null;
        }
        int index = names.IndexOf(name);
        return index >= 0 ? list[index] : null;
    }

    /// <summary>
    /// One shared 2x2 transparent sprite.
    /// </summary>
    private static Sprite Blank()
    {
        if (blank == null)
        {
            Texture2D texture = new Texture2D(2, 2);
            for (int x = 0; x < 2; x++)
            {
                for (int y = 0; y < 2; y++)
                {
                    texture.SetPixel(x, y, Color.clear);
                }
            }
            texture.Apply();
            blank = Sprite.Create(texture, new Rect(0, 0, 2, 2), new Vector2(0.5f, 0.5f), 100f);
            blank.name = "blank";
        }
        return blank;
    }
}
