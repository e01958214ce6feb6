// Stand-in for the LeanTween tweening library (LeanTween, LTDescr, LeanTweenType, LTBezierPath);
// the host engine is not rebuilt. A tween runs in HostLoop's frames on Time.deltaTime: after its
// delay it starts from its setFrom value (else the current one), moves in a straight line (ease
// types are held, not applied), sets its end value once its time has passed and then calls its
// setOnComplete callback. cancel drops a tween without calling it; a tween whose object is
// destroyed is dropped too.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public enum LeanTweenType
{
    linear = 1,
    easeSpring = 29,
}

public class LTBezierPath
{
}

// A tween's values travel as the four floats of a Color (x, y, z in r, g, b for vectors).
public class LTDescr
{
    internal GameObject target;
    internal float time;
    internal float delay;
    internal float elapsed;
    internal bool started;
    internal Func<Color> read;
    internal Action<Color> write;
    internal Color from;
    internal Color to;
    internal bool hasFrom;
    internal Action onComplete;
    internal LeanTweenType ease = LeanTweenType.linear;

    public LTDescr setDelay(float delay)
    {
        this.delay = delay;
        return this;
    }

    public LTDescr setEase(LeanTweenType easeType)
    {
        ease = easeType;
        return this;
    }

    public LTDescr setFrom(Vector3 from)
    {
        this.from = new Color(from.x, from.y, from.z, 0f);
        hasFrom = true;
        return this;
    }

    public LTDescr setFromColor(Color col)
    {
        from = col;
        hasFrom = true;
        return this;
    }

    public LTDescr setOnComplete(Action onComplete)
    {
        this.onComplete = onComplete;
        return this;
    }

    // Advances the tween; true once it is over.
    internal bool Step(float deltaTime)
    {
        if (target == null)
        {
            return true;
        }
        elapsed += deltaTime;
        if (elapsed < delay)
        {
            return false;
        }
        if (!started)
        {
            started = true;
            if (!hasFrom)
            {
                from = read();
            }
        }
        float ratio = time <= 0f ? 1f : Mathf.Clamp((elapsed - delay) / time, 0f, 1f);
        write(Color.Lerp(from, to, ratio));
        if (ratio < 1f)
        {
            return false;
        }
        if (onComplete != null)
        {
            onComplete();
        }
        return true;
    }
}

public class LeanTween
{
    private static readonly List<LTDescr> tweens = new List<LTDescr>();

    static LeanTween()
    {
        HostLoop.FrameHook += Update;
        HostLoop.ResetHook += reset;
    }

    private static void Update()
    {
        foreach (LTDescr tween in tweens.ToArray())
        {
            if (!tweens.Contains(tween))
            {
                continue;
            }
            bool over;
            try
            {
                over = tween.Step(Time.deltaTime);
            }
            catch (Exception e)
            {
                HostLoop.Report(e);
                over = true;
            }
            if (over)
            {
                tweens.Remove(tween);
            }
        }
    }

    private static LTDescr Add(GameObject target, float time, Func<Color> read, Action<Color> write, Color to)
    {
        LTDescr tween = new LTDescr();
        tween.target = target;
        tween.time = time;
        tween.read = read;
        tween.write = write;
        tween.to = to;
        tweens.Add(tween);
        return tween;
    }

    private static Color Pack(Vector3 v)
    {
        return new Color(v.x, v.y, v.z, 0f);
    }

    private static Vector3 Unpack(Color c)
    {
        return new Vector3(c.r, c.g, c.b);
    }

    public static LTDescr move(RectTransform rectTrans, Vector3 to, float time)
    {
        return Add(rectTrans.gameObject, time, () => Pack(rectTrans.localPosition), c => rectTrans.localPosition = Unpack(c), Pack(to));
    }

    public static LTDescr moveLocalX(GameObject gameObject, float to, float time)
    {
        Transform t = gameObject.transform;
        return Add(gameObject, time, () => Pack(t.localPosition), c => t.localPosition = new Vector3(c.r, t.localPosition.y, t.localPosition.z), new Color(to, 0f, 0f, 0f));
    }

    public static LTDescr scale(GameObject gameObject, Vector3 to, float time)
    {
        Transform t = gameObject.transform;
        return Add(gameObject, time, () => Pack(t.localScale), c => t.localScale = Unpack(c), Pack(to));
    }

    public static LTDescr scale(RectTransform rectTrans, Vector3 to, float time)
    {
        return scale(rectTrans.gameObject, to, time);
    }

    // Tints the Graphic (image or text) on the object.
    public static LTDescr color(RectTransform rectTrans, Color to, float time)
    {
        Graphic graphic = rectTrans.GetComponent<Graphic>();
        return Add(rectTrans.gameObject, time, () => graphic != null ? graphic.color : Color.white, c =>
        {
            if (graphic != null)
            {
                graphic.color = c;
            }
        }, to);
    }

    public static void cancel(GameObject gameObject)
    {
        tweens.RemoveAll(t => ReferenceEquals(t.target, gameObject));
    }

    public static void cancel(RectTransform rectTrans)
    {
        cancel(rectTrans.gameObject);
    }

    public static void cancelAll()
    {
        tweens.Clear();
    }

    public static void reset()
    {
        tweens.Clear();
    }
}
