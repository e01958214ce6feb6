using System.Collections.Generic;
using UnityEngine;
using DentedPixel.LTEditor;

/// <summary>
/// Plays UI tweens set up in the inspector. Play(index) plays one entry; Play(name) plays every
/// entry of that name together. FromTo entries start from their from value, To entries from
/// where the target is.
/// </summary>
public class LeantweenEditor : MonoBehaviour
{
    public enum TweenKind
    {
        Move,
        MoveLocalX,
        Scale,
        Color
    }

    [System.Serializable]
    public class TweenEntry
    {
        public string name;
        public RectTransform target;
        public TweenKind type;
        public LeanTweenBetween between;
        public Vector3 from;
        public Vector3 to;
        public Color fromColor;
        public Color toColor;
        public float time;
        public float delay;
        public LeanTweenType ease;
    }

    [SerializeField]
    private List<TweenEntry> entries = new List<TweenEntry>();

    // Seconds until the tweens played last are done.
    private float playTime;

    public void Play(int index)
    {
        playTime = 0f;
        if (index >= 0 && index < entries.Count)
        {
            Tween(entries[index]);
        }
    }

    public void Play(string nameAnim)
    {
        playTime = 0f;
        for (int i = 0; i < entries.Count; i++)
        {
            if (entries[i].name == nameAnim)
            {
                Tween(entries[i]);
            }
        }
    }

    public void PlayUISFX(int index)
    {
        AudioManager.instance.PlayUISFX(index);
    }

    /// <summary>
    /// Goes back to the encyclopedia menu once the tweens played last are done.
    /// </summary>
    public void ShowUIEncy()
    {
        UiManager.instance.ShowUI("Encyclopedia", playTime);
        UiManager.ResetHomeAction();
    }

    private void Tween(TweenEntry entry)
    {
        bool fromTo = entry.between == LeanTweenBetween.FromTo;
        if (playTime < entry.delay + entry.time)
        {
            playTime = entry.delay + entry.time;
        }
        LTDescr descr;
        switch (entry.type)
        {
            case TweenKind.MoveLocalX:
                descr = LeanTween.moveLocalX(entry.target.gameObject, entry.to.x, entry.time);
                if (fromTo)
                {
                    descr.setFrom(entry.from);
                }
                break;
            case TweenKind.Scale:
                descr = LeanTween.scale(entry.target, entry.to, entry.time);
                if (fromTo)
                {
                    descr.setFrom(entry.from);
                }
                break;
            case TweenKind.Color:
                descr = LeanTween.color(entry.target, entry.toColor, entry.time);
                if (fromTo)
                {
                    descr.setFromColor(entry.fromColor);
                }
                break;
            default:
                descr = LeanTween.move(entry.target, entry.to, entry.time);
                if (fromTo)
                {
                    descr.setFrom(entry.from);
                }
                break;
        }
        descr.setDelay(entry.delay).setEase(entry.ease);
    }
}
