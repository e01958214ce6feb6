/*
 * Extends the UI Button so that a child TextMeshPro label shows the color it started with while
 * the button is interactable, and the button's disabled tint while it is not. Setting
 * MyInteractable raises InteractableChanged and recolors the label only when the value really
 * changes.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TMPro;

public class ButtonText2 : Button
{
    private TextMeshProUGUI text;
    Color normalColor;
    Color disableColor;

    public event Action<bool> InteractableChanged;

    protected override void Awake()
    {
        // Button's Awake also runs outside play mode, so the colors are captured only while
        // playing.
        if (Application.isPlaying)
        {
            disableColor = colors.disabledColor;
            
            text = GetComponentInChildren<TextMeshProUGUI>();
            normalColor = text.color;

            if (Application.isPlaying)
            {
                SetColor(interactable);
            }
        }
    }

    public bool MyInteractable
    {
        set
        {
            // If the value is the same as before, the event does not fire and the label is not
            // recolored.
            if (value != interactable)
            {
                interactable = value;

                OnInteractableChanged(interactable);
                SetColor(interactable);
            }
        }
        get
        {
            return interactable;
        }
    }

    void SetColor(bool action)
    {
        // If SetColor runs before Awake has found the label, it calls Awake first.
        if (!text)
            Awake();
        
        text.color = action ? normalColor : disableColor;
    }

    protected void OnInteractableChanged(bool interactable)
    {
        if (InteractableChanged != null)
            InteractableChanged(interactable);
    }
}
