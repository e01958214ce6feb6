using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The tournament screen ("PvpTournament"). Each opening fetches the player's tournament entry and
/// shows it; the player registers and sets the tournament team here. The statics keep the entry
/// and the tournament's current stage for the other tournament screens.
/// </summary>
public class PvpTournamentRegister : MonoBehaviour
{
    public static TourneyModel MyTourneyModel;

    public static TourneyStat TournamentStat = TourneyStat.None;

    [SerializeField] private TextMeshProUGUI titleText;
    [SerializeField] private TextMeshProUGUI infoText;
    [SerializeField] private TextMeshProUGUI priceText;
    // Once registered, the register button gives way to the registered notice.
    [SerializeField] private Button registerButton;
    [SerializeField] private Button teamButton;
    [SerializeField] private GameObject registeredInfo;

    private void Awake()
    {
        registerButton.onClick.AddListener(Register);
        teamButton.onClick.AddListener(ToFormation);
    }

    private void OnEnable()
    {
        GetTourney();
    }

    /// <summary>
    /// "T" without an action answers with the player's entry, as in UiManager.GetMonsterTournament.
    /// </summary>
    void GetTourney()
    {
        UiManager.SetLoadingOn();

        NetworkRequest request = new NetworkRequest("T");

        request.OnSuccess += delegate (object r) {
            UiManager.SetLoadingOff();

            MyTourneyModel = (TourneyModel)r;
            MyTourneyModel.DeserializeFormation();
            TournamentStat = MyTourneyModel.State;
            PvpTournamentManager.IsFinish = TournamentStat == TourneyStat.End;

            ShowModel();
        };

        request.OnFailure += delegate (string msg) {
            UiManager.SetLoadingOff();
        };

        NetworkManager.instance.AssignImportantRequest(request);
        NetworkManager.Instance.SendRequest(request);
    }

    void ShowModel()
    {
        titleText.text = MyTourneyModel.Title;
        infoText.text = MyTourneyModel.Info;
        priceText.text = MyTourneyModel.Price.ToString();
        registerButton.gameObject.SetActive(!MyTourneyModel.IsRegistered);
        registeredInfo.SetActive(MyTourneyModel.IsRegistered);
    }

    /// <summary>
    /// Called by the register button. The reply is the transaction that takes the entry price.
    /// </summary>
    public void Register()
    {
        UiManager.SetLoadingOn();

        NetworkRequest request = new NetworkRequest("T");

        TourneyActionModel model = new TourneyActionModel();

        model.Action = TourneyAction.Register;

        request.PutModel(model);

        request.OnSuccess += delegate (object r) {
            UiManager.SetLoadingOff();

            SessionManager.CurrentSession.DoTransaction((TransactionModel)r);
            MyTourneyModel.IsRegistered = true;

            ShowModel();
        };

        request.OnFailure += delegate (string msg) {
            UiManager.SetLoadingOff();

            UiManager.instance.ShowReport(msg, 0);
        };

        NetworkManager.instance.AssignImportantRequest(request);
        NetworkManager.Instance.SendRequest(request);
    }

    /// <summary>
    /// Called by the team button. The formation screen gets the current tournament team and comes
    /// back here.
    /// </summary>
    public void ToFormation()
    {
        AudioManager.instance.PlayUISFX(UISFX.SELECT);
        UiManager.instance.ShowUI("HeroMenuTournament");
        HeroMenuTournament.TargetUi = "PvpTournament";
        HeroMenuTournament.IsPvpTournament = true;
        HeroMenuTournament.TargetBoxIds = UiManager.BoxIdMonsterTournament.ToList();
    }

    /// <summary>
    /// Forgets the entry and stage (on a new day) so they are fetched again, as are the bracket and
    /// history tabs that have been loaded (a tab never opened has no instance yet).
    /// </summary>
    public static void ResetTournament()
    {
        if (BracketTournamentManager.instance != null) {
            BracketTournamentManager.Reset();
        }
        if (HistoryTournamentManager.instance != null) {
            HistoryTournamentManager.Reset();
        }
        MyTourneyModel = null;
        TournamentStat = TourneyStat.None;
    }

    /// <summary>
    /// Shows the localized message of textKey (a UIContent id) as a report.
    /// </summary>
    public static void SetErrorInfo(string textKey)
    {
        UiManager.instance.ShowReport(GameData.Instance.UIContent.Get(textKey).Content, 0);
    }
}
