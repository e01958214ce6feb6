using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// Message popup with two, one or no buttons. A button first closes the popup and then runs its
/// action, so an action may open the popup again with new content.
/// </summary>
public class PopupUniversal : MonoBehaviour
{
    public static bool isActive;

    [SerializeField]
    private TextMeshProUGUI message;
    [SerializeField]
    private Button leftButton, rightButton, midButton;
    [SerializeField]
    private TextMeshProUGUI leftText, rightText, midText;
    // Only the limited popup shows a picture; a popup without one leaves this empty.
    [SerializeField]
    private Image limitedImage;

    private void OnEnable()
    {
        isActive = true;
    }

    private void OnDisable()
    {
        isActive = false;
    }

    public void SetPopupUniversal(string msg, string leftLabel, UnityAction leftFunc, string rightLabel, UnityAction rightFunc)
    {
        SetMessage(msg);
        SetButton(leftButton, leftText, leftLabel, leftFunc);
        SetButton(rightButton, rightText, rightLabel, rightFunc);
        midButton.gameObject.SetActive(false);
    }

    public void SetPopupUniversal(string msg, string midLabel, UnityAction midFunc)
    {
        SetMessage(msg);
        leftButton.gameObject.SetActive(false);
        rightButton.gameObject.SetActive(false);
        SetButton(midButton, midText, midLabel, midFunc);
    }

    /// <summary>
    /// No button: the popup stays until code closes it.
    /// </summary>
    public void SetPopupUniversal(string msg)
    {
        SetMessage(msg);
        leftButton.gameObject.SetActive(false);
        rightButton.gameObject.SetActive(false);
        midButton.gameObject.SetActive(false);
    }

    /// <summary>
    /// Two-button popup that also shows the sprite named spr.
    /// </summary>
    public void SetPopupLimited(string msg, string leftLabel, UnityAction leftFunc, string rightLabel, UnityAction rightFunc, string spr)
    {
        SetPopupUniversal(msg, leftLabel, leftFunc, rightLabel, rightFunc);
        if (limitedImage != null)
        {
            limitedImage.sprite = SpriteManager.GetSprite(spr);
            limitedImage.gameObject.SetActive(true);
        }
    }

    public void ClosePopup()
    {
        gameObject.SetActive(false);
    }

    private void SetMessage(string msg)
    {
        message.text = msg;
        if (limitedImage != null)
        {
            limitedImage.gameObject.SetActive(false);
        }
    }

    private void SetButton(Button button, TextMeshProUGUI label, string text, UnityAction action)
    {
        button.gameObject.SetActive(true);
        label.text = text;
        button.onClick.RemoveAllListeners();
        button.onClick.AddListener(ClosePopup);
        button.onClick.AddListener(action);
    }
}
