using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Settings popup ("PrefabSetting"). UiManager.settingOpen follows whether it is shown, so the
/// back button closes it first. Its buttons open the language menu, step the music and sound
/// volume (shown in the two labels), bind the guest account and log out.
/// </summary>
public class Setting : MonoBehaviour
{
    private static Setting instance;

    [SerializeField]
    private Button closeButton, languageButton, logoutButton;
    [SerializeField]
    private Button bgmPlusButton, bgmMinusButton, sfxPlusButton, sfxMinusButton;
    // Hidden once the account is bound (registered players).
    [SerializeField]
    private Button bindingButton;
    [SerializeField]
    private TextMeshProUGUI bgmText, sfxText;

    private void Awake()
    {
        instance = this;
        closeButton.onClick.AddListener(Close);
        languageButton.onClick.AddListener(ShowLanguage);
        logoutButton.onClick.AddListener(Logout);
        bgmPlusButton.onClick.AddListener(PlusBGM);
        bgmMinusButton.onClick.AddListener(MinusBGM);
        sfxPlusButton.onClick.AddListener(PlusSFX);
        sfxMinusButton.onClick.AddListener(MinusSFX);
        bindingButton.onClick.AddListener(BindAccount);
    }

    private void OnEnable()
    {
        UiManager.settingOpen = true;
        bgmText.text = VolumeText(AudioManager.ValVolBGM);
        sfxText.text = VolumeText(AudioManager.ValVolSFX);
    }

    private void OnDisable()
    {
        UiManager.settingOpen = false;
    }

    public void Close()
    {
        AudioManager.instance.PlayUISFX(UISFX.CLOSE_WINDOW);
        gameObject.SetActive(false);
    }

    public static void CloseStatic()
    {
        if (instance != null)
        {
            instance.Close();
        }
    }

    public void HideBindingBtn()
    {
        if (bindingButton != null)
        {
            bindingButton.gameObject.SetActive(false);
        }
    }

    public void ShowLanguage()
    {
        UiManager.instance.ShowLang();
    }

    public void BindAccount()
    {
        NewLogin.instance.InitBinding();
    }

    public void Logout()
    {
        UiManager.instance.GoBackToTitleScreen();
    }

    public void PlusBGM()
    {
        Step(AudioManager.PlusBGM, AudioManager.ValVolBGM, true);
        AudioManager.ApplyVolumeBGM();
        Show(bgmText, AnalyticType.bgm, AudioManager.ValVolBGM);
    }

    public void MinusBGM()
    {
        Step(AudioManager.MinusBGM, AudioManager.ValVolBGM, false);
        AudioManager.ApplyVolumeBGM();
        Show(bgmText, AnalyticType.bgm, AudioManager.ValVolBGM);
    }

    public void PlusSFX()
    {
        Step(AudioManager.PlusSFX, AudioManager.ValVolSFX, true);
        AudioManager.ApplyVolumeSFX();
        Show(sfxText, AnalyticType.sfx, AudioManager.ValVolSFX);
    }

    public void MinusSFX()
    {
        Step(AudioManager.MinusSFX, AudioManager.ValVolSFX, false);
        AudioManager.ApplyVolumeSFX();
        Show(sfxText, AnalyticType.sfx, AudioManager.ValVolSFX);
    }

    /// <summary>
    /// AudioManager's Plus/Minus store their result unchecked, so the caller keeps it within 0 to 1:
    /// the step is read by changing from 0 first, then the volume is changed from a value that
    /// cannot pass either end.
    /// </summary>
    private static void Step(Func<float, float> change, float volume, bool up)
    {
        float step = Math.Abs(change(0f));
        change(up ? Math.Min(volume, 1f - step) : Math.Max(volume, step));
    }

    private static void Show(TextMeshProUGUI label, AnalyticType type, float volume)
    {
        label.text = VolumeText(volume);
        UIDSFX_BGM uid = new UIDSFX_BGM();
        uid.uid = SessionManager.CurrentSession.GetUserModel().UserID;
        uid.vol = volume.ToString();
        Analytic.Instance.Send(type, uid);
    }

    private static string VolumeText(float volume)
    {
        return Math.Round(volume * 100f) + "%";
    }
}
