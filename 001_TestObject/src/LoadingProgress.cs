using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Progress bar of the "Loading" screen shown while a map or battle loads. addAmount adds to the
/// bar at once; addSmoothAmount sets a mark that the bar slides up to. Fading fades the screen out
/// and hides it. The static calls do nothing while no loading screen exists.
/// </summary>
public class LoadingProgress : MonoBehaviour
{
    private static LoadingProgress instance;
    public static bool isActive;

    [SerializeField]
    private Image bar;
    [SerializeField]
    private GameObject slider;
    [SerializeField]
    private GameObject tips;
    [SerializeField]
    private CanvasGroup canvasGroup;
    // Bar lengths per second while sliding to a mark.
    [SerializeField]
    private float smoothSpeed = 1f;
    [SerializeField]
    private float fadeTime = 0.2f;

    private float amount;
    private float target;

    private void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Each showing starts empty and fully visible.
    /// </summary>
    private void OnEnable()
    {
        isActive = true;
        amount = 0f;
        target = 0f;
        if (canvasGroup != null)
        {
            canvasGroup.alpha = 1f;
        }
        SetBar();
    }

    private void OnDisable()
    {
        isActive = false;
    }

    private void Update()
    {
        if (amount < target)
        {
            amount = Mathf.MoveTowards(amount, target, smoothSpeed * Time.deltaTime);
            SetBar();
        }
    }

    public static void EnableTips()
    {
        if (instance != null && instance.tips != null)
        {
            instance.tips.SetActive(true);
        }
    }

    public static void EnableSlider()
    {
        if (instance != null)
        {
            instance.slider.SetActive(true);
        }
    }

    public static void DisableSlider()
    {
        if (instance != null)
        {
            instance.slider.SetActive(false);
        }
    }

    public static void addAmount(float value)
    {
        if (instance == null)
        {
            return;
        }
        instance.amount = Mathf.Clamp(instance.amount + value, 0f, 1f);
        if (instance.target < instance.amount)
        {
            instance.target = instance.amount;
        }
        instance.SetBar();
    }

    public static void addSmoothAmount(float value)
    {
        if (instance == null)
        {
            return;
        }
        float mark = Mathf.Clamp(value, 0f, 1f);
        if (instance.target < mark)
        {
            instance.target = mark;
        }
    }

    public static void Fading()
    {
        if (instance != null && instance.gameObject.activeInHierarchy)
        {
            instance.StartCoroutine(instance.Fade());
        }
    }

    private IEnumerator Fade()
    {
        if (canvasGroup != null)
        {
            for (float time = 0f; time < fadeTime; time += Time.deltaTime)
            {
                canvasGroup.alpha = 1f - time / fadeTime;
                yield return null;
            }
            canvasGroup.alpha = 0f;
        }
        gameObject.SetActive(false);
    }

    private void SetBar()
    {
        if (bar != null)
        {
            bar.fillAmount = amount;
        }
    }
}
