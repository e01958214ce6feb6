using UnityEngine;

/// <summary>
/// Fits its panel's height to its shown children, stacked with spacing, each time it is switched
/// on (UiManager does so for screens scaled by width and height).
/// </summary>
public class ContentFitter : MonoBehaviour
{
    [SerializeField]
    private float spacing = 0f;

    private void OnEnable()
    {
        RectTransform rect = GetComponent<RectTransform>();
        float height = 0f;
        for (int i = 0; i < rect.childCount; i++)
        {
            RectTransform child = rect.GetChild(i).GetComponent<RectTransform>();
            if (child != null && child.gameObject.activeSelf)
            {
                height += child.rect.height + spacing;
            }
        }
        rect.sizeDelta = new Vector2(rect.sizeDelta.x, height);
    }
}
