/*
 * Shows the credits screen. Awake sets the logo and fills the text objects from a
 * semicolon-separated UI string. While enabled, a LeanTween animation on the text container
 * replays every 37 seconds. Back returns to whichever UI name was last passed to SetTarget.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class CreditsManager : MonoBehaviour {
    static CreditsManager instance;

    [SerializeField] GameObject[] texts;
    [SerializeField] GameObject textContainer;
    [SerializeField] Button closeButton;
    [SerializeField] Sprite tSprite;
    [SerializeField] Image bgMomon;

    TextMeshProUGUI[] allTexts;
    string targetUi;

    public string[] credits;

    void Awake() {
        instance = this;
        Initialize();

        closeButton.onClick.AddListener(this.Back);
    }

    void Initialize() {
        bgMomon.sprite = tSprite = SpriteManager.GetPngSprite("logo_game");
        allTexts = new TextMeshProUGUI[texts.Length];

        string cred = GameData.Instance.UIContent.Get("txt_CREDITS_CREWS").Content;
        credits = cred.Split(';');

        // The loop stops before the last entry of texts, which gets no credit string, so credits
        // must split into at least texts.Length - 1 parts.
        for (int i = 0, iLen = texts.Length - 1; i < iLen; i++) {
            allTexts[i] = texts[i].GetComponent<TextMeshProUGUI>();
            allTexts[i].text = credits[i];
        }
    }

    void OnEnable() {
        StopCoroutine("EnableText");
        UiManager.instance.backClick += Back;
        this.Invoke("SetAgain", 37);
    }

    void OnDisable() {
        UiManager.instance.backClick -= Back;
        this.CancelInvoke("SetAgain");
        // Moves the first child back to (0, -920) and cancels running tweens, so the next enable
        // starts from the same state.
        this.transform.GetChild(0).GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -920);
        Reset();
    }

    void SetAgain() {
        Reset();
        this.textContainer.GetComponent<LeantweenEditor>().Play(0);
        this.Invoke("SetAgain", 37);
    }

    private void Reset() {
        LeanTween.cancel(this.textContainer);
    }

	void Back() {
        AudioManager.instance.PlayUISFX(UISFX.BACK);
        UiManager.instance.ShowUI(targetUi);
	}

    #region Properties

    /// <summary>
    /// Writes to the static instance, so it works only after an instance's Awake has run.
    /// </summary>
    public static string SetTarget { set { instance.targetUi = value; } }

    #endregion
}
