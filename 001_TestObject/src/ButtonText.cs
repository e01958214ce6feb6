/*
 * A Button that recolors its child TextMeshPro text with its interactable state; setting
 * MyInteractable updates the state, raises InteractableChanged and recolors the text.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class ButtonText : Button
{
    private void SetColor(bool action)
    {
        // Captures the text and colors first if Awake has not done so.
        if (!text) {
            Awake();
        }

        // An interactable button gets the button's normal tint color, and a disabled one gets the
        // text's original color.
        text.color = action ? disableColor : normalColor;
    }

    protected void OnInteractableChanged(bool interactable)
    {
        if (InteractableChanged != null) {
            InteractableChanged(interactable);
        }
    }

    public event Action<bool> InteractableChanged;

    protected override void Awake()
    {
        if (Application.isPlaying) {
            disableColor = this.colors.normalColor;

            text = GetComponentInChildren<TextMeshProUGUI>();

            normalColor = text.color;

            if (Application.isPlaying) {
                SetColor(interactable);
            }
        }
    }
    private TextMeshProUGUI text;

    private Color normalColor;

    private Color disableColor;

    public bool MyInteractable {
        get {
            return interactable;
        }
        set {
            if (value != interactable) {
                interactable = value;

                OnInteractableChanged(interactable);

                SetColor(interactable);
            }
        }
    }
}
