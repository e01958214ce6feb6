/*
 * Styles a child TextMeshPro label from a DoubleFontAsset on a child object, swapping the font,
 * the text color and the underlay color with the interactable state. Awake finds the label and the
 * asset, asks the asset to fetch its colors if it is not loaded yet, and then applies the current
 * state. MyInteractable raises InteractableChanged on every set, but restyles the label only once
 * the asset reports isLoaded.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TMPro;

public class ButtonText3 : Button
{
    private TextMeshProUGUI text;
    private DoubleFontAsset asset;

    private string keyDilate = "_UnderlayDilate";
    private string keyColor = "_UnderlayColor";

    public event Action<bool> InteractableChanged;

    protected override void Awake()
    {
        if (Application.isPlaying)
        {
            text = GetComponentInChildren<TextMeshProUGUI>();
            SetDilate();

            asset = GetComponentInChildren<DoubleFontAsset>();
			
			if (!asset.isLoaded)
				asset.GetColor();

            SetColor(interactable);
        }
    }

	void SetDilate()
	{
		// An underlay dilate of zero or less is replaced with 0.85, and the mesh padding is
		// recomputed so that it matches the new material value.
		if (text.fontMaterial.GetFloat(keyDilate) <= 0)
		{
			text.fontMaterial.SetFloat(keyDilate, 0.85f); // Default
			text.UpdateMeshPadding();
		}
	}

    public bool MyInteractable
    {
        set
        {
			// There is no same-value check, so the event fires even when the value does not
			// change.
			interactable = value;

			OnInteractableChanged(interactable);

			if (asset != null && asset.isLoaded)
				SetColor(interactable);
        }
        get
        {
            return interactable;
        }
    }

    void SetColor(bool action)
    {
        if (!text)
            Awake();

        text.font = action ? asset.disableFont : asset.enableFont;
		text.color = action ? asset.disableColor : asset.enableColor;
		// The underlay takes outlineColor when action is false and is cleared when it is true.
		text.fontMaterial.SetColor(keyColor, !action ? asset.outlineColor : Color.clear);
        // Checks the dilate again on whatever material the label has after the font swap.
        SetDilate();
    }

    protected void OnInteractableChanged(bool interactable)
    {
        if (InteractableChanged != null)
            InteractableChanged(interactable);
    }
}
