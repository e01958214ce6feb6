/*
 * Restores the label and image colours to opaque white on enable, and cancels their LeanTween
 * tweens on disable, so a reused slot starts visible.
 */
using UnityEngine;

public class NotifLabel : MonoBehaviour
{
    public NotifModel model;
    public LTBezierPath bezier;

    private void OnEnable()
    {
        model.label.color = Color.white;
        model.rectTransform.GetComponent<UnityEngine.UI.Image>().color = Color.white;
    }

    public void OnDisable()
    {
        LeanTween.cancel(model.label.gameObject);
        LeanTween.cancel(model.rectTransform);
    }
}
