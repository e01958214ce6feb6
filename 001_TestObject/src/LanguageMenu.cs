/*
 * Lets the player choose a language. Each button writes a language code to the PlayerPrefs key
 * gpl, and an actual change asks for confirmation. Cancelling restores the previous code.
 * Confirming reports the choice to analytics, shows a restart notice and then quits the
 * application.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class LanguageMenu : MonoBehaviour
{

    [SerializeField]
    private Button btnEn, btnId, btnTh, btnJp, btnKr, btnCnS, btnCnT, btnPh, btnExt;

    private string previousLang;
    public static bool isActive;

    // Start is called before the first frame update
    void Start()
    {
        // Button indices are mapped to codes in ShowConfirmation. btnEn and btnPh both pass 0,
        // which is stored as EN, and btnExt only closes the menu.
        btnEn.onClick.AddListener(delegate {
            LoadSelectedLang(0);
        });
        btnId.onClick.AddListener(delegate {
            LoadSelectedLang(1);
        });
        btnTh.onClick.AddListener(delegate {
            LoadSelectedLang(2);
        });
        btnJp.onClick.AddListener(delegate {
            LoadSelectedLang(3);
        });
        btnKr.onClick.AddListener(delegate {
            LoadSelectedLang(4);
        });
        btnCnS.onClick.AddListener(delegate {
            LoadSelectedLang(5);
        });
        btnCnT.onClick.AddListener(delegate {
            LoadSelectedLang(6);
        });
        btnPh.onClick.AddListener(delegate {
            LoadSelectedLang(0);
        });
        btnExt.onClick.AddListener(delegate {
            UiManager.instance.HideLang();
        });
    }

    void OnEnable()
    {
        isActive = true;
    }

    void OnDisable() {
        isActive = false;
    }

    private void LoadSelectedLang(byte lang)
    {
        ShowConfirmation(lang);
    }

    /// <summary>
    /// The new code is written before the player is asked, so previousLang is captured first and
    /// CancelConfirmation can put it back. If GameData.GetPreferredLanguage returns the same value
    /// afterwards, no popup appears. This also happens for an index with no case, because nothing
    /// is written.
    /// </summary>
    private void ShowConfirmation(byte lang)
    {
        previousLang = GameData.GetPreferredLanguage();
        switch (lang)
        {
            case 0:
                PlayerPrefs.SetString("gpl", "EN");
                break;
            case 1:
                PlayerPrefs.SetString("gpl", "ID");
                break;
            case 2:
                PlayerPrefs.SetString("gpl", "TH");
                break;
            case 3:
                PlayerPrefs.SetString("gpl", "JP");
                break;
            case 4:
                PlayerPrefs.SetString("gpl", "KR");
                break;
            case 5:
                PlayerPrefs.SetString("gpl", "CN_S");
                break;
            case 6:
                PlayerPrefs.SetString("gpl", "CN_T");
                break;
        }

        if (previousLang == GameData.GetPreferredLanguage())
        {
            return;
        }
        UiManager.instance.TwoOptionPopup(GameData.Instance.UIContent.Get("txt_CONFIRMATION_LANG").Content,
            GameData.Instance.UIContent.Get("txt_CANCEL").Content, CancelConfirmation, GameData.Instance.UIContent.Get("txt_OK").Content, PopRestart);
    }

    private void CancelConfirmation()
    {
        UiManager.instance.HidePopup();
        PlayerPrefs.SetString("gpl", previousLang);
    }

    /// <summary>
    /// Reports the newly saved code, then replaces the confirmation with a single-button restart
    /// notice whose button quits.
    /// </summary>
    private void PopRestart()
    {
        Analytic.Instance.Send(AnalyticType.lang, GameData.GetPreferredLanguage());
        UiManager.instance.OneOptionPopup(GameData.Instance.UIContent.Get("txt_RESTART_PERM").Content,
            GameData.Instance.UIContent.Get("txt_RESTART").Content, QuitSequences);
    }

    /// <summary>
    /// Closes the language menu and cleans up the network connection before Application.Quit ends
    /// the application.
    /// </summary>
    private void QuitSequences()
    {
        UiManager.instance.HideLang();
        NetworkManager.instance.CleanConnection();
        Application.Quit();
    }
}
