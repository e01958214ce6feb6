/*
 * Plays named groups of LeanTween tweens on UI RectTransforms, configured in the inspector. Play
 * finds the first AnimationName whose name matches and passes its list of LeantweenAnimation
 * entries to SetAnim. SetAnim starts the move, scale and colour tweens for each entry and
 * schedules coroutines that activate or deactivate the targets after a delay. When play is set,
 * OnEnable replays the stored animation every time the component is enabled. The coroutines run on
 * this component, so they are only started while its own GameObject is active in the hierarchy.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TMPro;

[System.Serializable]
public class SpriteDatabase
{
    public Sprite sprite;
    public float time;
}

public class LeantweenHelper : MonoBehaviour
{
    public bool play;
    [SerializeField]
    private string nameOfAnim;
    [SerializeField]
    private List<AnimationName> animationName;

    void OnEnable()
    {
        if (play)
        {
            Play(nameOfAnim);
        }
    }

    public void Play(string nameAnim)
    {
        if (animationName.Count > 0)
        {
            for (int a = 0; a < animationName.Count; a++)
            {
                // Names are compared exactly, and only the first match plays; an unknown name does
                // nothing.
                if (nameAnim == animationName[a].nameOfAnimation)
                {
                    SetAnim(animationName[a].jumlahAnimasi);
                    break;
                }
            }
        }
    }

    public void _Reset()
    {
        // LeanTween is static, so this and CancelAll affect every tween in the scene, not just the
        // ones started here.
        LeanTween.reset();
    }

    public void CancelAll()
    {
        LeanTween.cancelAll();
    }

    public void PlayUISFX(int index)
    {
        AudioManager.instance.PlayUISFX(index);
    }

    void SetAnim(List<LeantweenAnimation> models)
    {
        // All entries start in the same frame, and their delay values are what stagger them.
        for (int a = 0; a < models.Count; a++)
        {
            if (models[a].move)
            {
                // setFrom makes the tween start at FromPosition rather than at the object's
                // current position, so replays look the same every time.
                LeanTween.move(models[a].objeknya, models[a].ToPosition, models[a].time).setDelay(models[a].delay).setEase(models[a].animationType).setFrom(models[a].FromPosition);
            }

            if (models[a].scale)
            {
                LeanTween.scale(models[a].objeknya, models[a].ToScale, models[a].time).setDelay(models[a].delay).setEase(models[a].animationType).setFrom(models[a].FromScale);
            }

            if(models[a].color)
            {
                LeanTween.color(models[a].objeknya, models[a].ToColor, models[a].time).setDelay(models[a].delay).setEase(models[a].animationType).setFromColor(models[a].FromColor);
            }

            // StartCoroutine fails on an inactive GameObject, so the scheduling is skipped while
            // this object is inactive.
            if (models[a].disableThis && gameObject.activeInHierarchy)
            {
                StartCoroutine(DisableObject(models[a].objeknya.gameObject, models[a].timeToDisable, false));
            }

            // Enabling is only scheduled when the target is currently inactive.
            if(models[a].enableThis && !models[a].objeknya.gameObject.activeInHierarchy && gameObject.activeInHierarchy)
            {
                StartCoroutine(DisableObject(models[a].objeknya.gameObject, models[a].timeToEnable, true));
            }
        }
    }

    /// <summary>
    /// Sets the target's active state to action after delay seconds: true enables it, false
    /// disables it.
    /// </summary>
    IEnumerator DisableObject(GameObject objek, float delay, bool action)
    {
        yield return new WaitForSeconds(delay);
        objek.SetActive(action);
    }
}

[System.Serializable]
public class AnimationName
{
    public string nameOfAnimation;
    public List<LeantweenAnimation> jumlahAnimasi;
}

[System.Serializable]
public class LeantweenAnimation
{
    public RectTransform objeknya;
    public bool disableThis;
    public float timeToDisable;

    public bool enableThis;
    public float timeToEnable;

    public bool move;
    public bool scale;
    public bool color;

    public Vector3 FromPosition;
    public Vector3 ToPosition;

    public Vector3 FromScale;
    public Vector3 ToScale;

    public Color FromColor;
    public Color ToColor;

    public float time;
    public float delay;
    public LeanTweenType animationType;
}
