/*
 * Holds one element's display settings, loaded as raw strings and turned into Unity colors and an
 * opacity by Deserialize. The serializer fills i, n and c; the six derived fields stay at their
 * defaults until Deserialize runs, so every color and opacity getter must be read only after that
 * call. GetId turns the integer element into the string key that the list base class uses.
 */
using UnityEngine;
using System;

[System.Serializable]
public class MonsterColorModel : WithId
{
    [SerializeField]
    private int i;
    [SerializeField]
    private string n;
    [SerializeField]
    private string c;
    
    private Color inner;
    private Color outter;
    private Color background;
    private Color bottomText;
    private Color topText;
    private float opacity;

    public int ElementMonster
    {
        get
        {
            return i;
        }
    }

    public string ElementName
    {
        get
        {
            return n;
        }
    }

    public float Opacity
    {
        get
        {
            return opacity;
        }
    }

    public Color InnerColor
    {
        get
        {
            return inner;
        }
    }

    public Color OutterColor
    {
        get
        {
            return outter;
        }
    }

    public Color TopTextColor
    {
        get
        {
            return topText;
        }
    }

    public Color BottomTextColor
    {
        get
        {
            return bottomText;
        }
    }

    public Color BackgroundColor
    {
        get
        {
            return background;
        }
    }

    public void Deserialize()
    {
        // Fewer than six parts makes one of the indexed reads below throw
        // IndexOutOfRangeException.
        var colors = c.Split(';');
        Color color = Color.white;
        
        // When a color string fails to parse, the field keeps its earlier value; on a first call
        // that is default(Color), all zero components, not the Color.white seed.
        if (ColorUtility.TryParseHtmlString(colors[0], out color))
        {
            inner = color;
        }

        Color color1 = Color.white;
        if (ColorUtility.TryParseHtmlString(colors[1], out color1))
        {
            outter = color1;
        }

        Color color2 = Color.white;
        if (ColorUtility.TryParseHtmlString(colors[2], out color2))
        {
            background = color2;
        }

        Color color3 = Color.white;
        if (ColorUtility.TryParseHtmlString(colors[3], out color3))
        {
            topText = color3;
        }

        Color color4 = Color.white;
        if (ColorUtility.TryParseHtmlString(colors[4], out color4))
        {
            bottomText = color4;
        }

        // float.Parse uses the invariant culture, so a decimal point is read the same on every
        // locale; a bad value throws.
        opacity = float.Parse(colors[5], System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// The key is the integer element as text, so 3 gives "3".
    /// </summary>
    public override string GetId()
    {
        return ElementMonster.ToString();
    }
}
