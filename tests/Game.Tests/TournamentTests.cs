/*
 * Checks the tournament screens: opening the registration screen, registering, saving or backing
 * out of the team pick, and fetching the bracket again after a new day. The constructor stands in
 * for the scene by logging in, resetting the static tournament state and building a UiManager. The
 * tests fill that manager's private screen dictionary by name before calling ShowUI. Every server
 * exchange here uses the T code, and Reply rewrites the single T file, so each test writes the
 * reply for a step just before that step runs.
 */
using System.Collections.Generic;
using Server;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TournamentTests : TestHost
{
    private const string Session = "{\"UNIQUE_ID\":\"guest-7\",\"u\":{\"i\":\"U7\",\"n\":\"Tester\"},\"m\":{\"List\":[]},"
        + "\"i\":{\"List\":[{\"i\":\"IT0035\",\"q\":900},{\"i\":\"IT0036\",\"q\":30}]},\"s\":{\"List\":[]},\"q\":\"0,0\",\"c\":\"\",\"b\":\"\",\"w\":\"\"}";

    private const string Entry = "{\"t\":1,\"l\":\"Spring Cup\",\"i\":\"Best of eight\",\"p\":10,\"b\":0,\"y\":\"\"}";


    private readonly Dictionary<string, GameObject> screens;

    /// <summary>
    /// What the scene gives the screens: the UI manager with its loading, report and currency
    /// objects, the audio, the monster container and a logged-in session.
    /// </summary>
    public TournamentTests()
    {
        LogIn();
        SessionManager.SetLoginSession(JsonUtility.FromJson<UserSession>(Session));
        // Tournament stage and entry are static, so they are reset here; otherwise one test's
        // registration would carry into the next.
        PvpTournamentRegister.ResetTournament();

        UiManager ui = new GameObject("UiManager").AddComponent<UiManager>();
        Set(ui, "Loading", new GameObject("LoadingNetwork"));
        // SetAll puts one shared text part in every TextMeshProUGUI field of the manager, and the
        // next line does the same with a single image.
        SetAll(ui, new GameObject("Texts").AddComponent<TextMeshProUGUI>());
        SetAll(ui, new GameObject("Report").AddComponent<Image>());
        // The live dictionary is kept, so adding to it below makes a screen known to ShowUI.
        screens = Get<Dictionary<string, GameObject>>(ui, "dictionary");

        Audio();

        Set(new GameObject("MonsterSpawner").AddComponent<MonsterSpawner>(), "container", new GameObject("Monsters"));
    }

    private PvpTournamentRegister OpenScreen(out TextMeshProUGUI title, out Button registerButton)
    {
        GameObject go = new GameObject("PvpTournament");
        // Inactive until its fields are set, so the screen's start-up code finds them when the
        // screen is shown.
        go.SetActive(false);
        PvpTournamentRegister screen = go.AddComponent<PvpTournamentRegister>();
        title = new GameObject("Title").AddComponent<TextMeshProUGUI>();
        registerButton = new GameObject("Register").AddComponent<Button>();
        Set(screen, "titleText", title);
        Set(screen, "infoText", new GameObject("Info").AddComponent<TextMeshProUGUI>());
        Set(screen, "priceText", new GameObject("Price").AddComponent<TextMeshProUGUI>());
        Set(screen, "registerButton", registerButton);
        Set(screen, "teamButton", new GameObject("Team").AddComponent<Button>());
        Set(screen, "registeredInfo", new GameObject("Registered"));
        screens.Add("PvpTournament", go);

        // The entry reply must exist before ShowUI; three frames let the request return and fill
        // the title and the register button.
        Reply("T", "{\"R\":" + Quote(Entry) + "}");
        UiManager.instance.ShowUI("PvpTournament");
        HostLoop.RunFrames(3);
        return screen;
    }

    [Fact]
    public void OpeningTheScreenKeepsTheEntryAndItsStage()
    {
        TextMeshProUGUI title;
        Button registerButton;
        OpenScreen(out title, out registerButton);

        Assert.Equal(TourneyStat.RegistrationStart, PvpTournamentRegister.TournamentStat);
        Assert.Equal("Spring Cup", PvpTournamentRegister.MyTourneyModel.Title);
        Assert.False(PvpTournamentManager.IsFinish);
        Assert.Equal("Spring Cup", title.text);
        Assert.True(registerButton.gameObject.activeSelf);
        Assert.False(UiManager.instance.LoadingNet.activeSelf);
        Assert.Empty(HostLoop.Errors);
    }

    [Fact]
    public void RegisteringSendsTheRegisterActionAndTakesThePrice()
    {
        TextMeshProUGUI title;
        Button registerButton;
        OpenScreen(out title, out registerButton);
        // Overwrites the T reply so the register request gets one whose IT0036 -10 takes gems from
        // 30 to 20.
        Reply("T", "{\"a\":1,\"R\":" + Quote("{\"m\":[],\"i\":[{\"i\":\"IT0036\",\"q\":-10}],\"o\":[]}") + "}");
        List<NetworkInterface.INetworkRequest> waiting = Get<List<NetworkInterface.INetworkRequest>>(NetworkManager.instance, "requests");

        registerButton.onClick.Invoke();

        Assert.Contains("\"a\":1", waiting.Find(r => r.GetRequestCode() == "T").GetParam().GetText("P"));
        HostLoop.RunFrames(3);
        Assert.Equal(20, SessionManager.CurrentSession.GetGem());
        Assert.True(PvpTournamentRegister.MyTourneyModel.IsRegistered);
        Assert.False(registerButton.gameObject.activeSelf);
        Assert.Empty(HostLoop.Errors);
    }

    /// <summary>
    /// Opens the team screen for the tournament; the server takes the saved team.
    /// </summary>
    private GameObject OpenTeamScreen(out ButtonText2 confirm, out GameObject info)
    {
        GameObject go = new GameObject("HeroMenuTournament");
        go.SetActive(false);
        // The tween helper, confirm button and text share the screen object; bgInfo starts hidden
        // so the back test can see it appear.
        go.AddComponent<LeantweenEditor>();
        confirm = go.AddComponent<ButtonText2>();
        HeroMenuTournament menu = go.AddComponent<HeroMenuTournament>();
        Set(menu, "confirmButton", confirm);
        Set(menu, "textInfo", go.AddComponent<TextMeshProUGUI>());
        info = new GameObject("Info");
        info.SetActive(false);
        Set(menu, "bgInfo", info);
        screens.Add("HeroMenuTournament", go);
        // A plain PvpTournament object is the screen the menu returns to; the save test expects it
        // active afterwards.
        screens.Add("PvpTournament", new GameObject("PvpTournament"));
        // The {"a":2} reply answers a save; the back test expects no T request at all.
        Reply("T", "{\"a\":2}");

        UiManager.instance.ShowUI("HeroMenuTournament");
        HeroMenuTournament.TargetUi = "PvpTournament";
        HeroMenuTournament.IsPvpTournament = true;
        return go;
    }

    [Fact]
    public void SavingTheFirstTournamentTeamStoresItsIds()
    {
        ButtonText2 confirm;
        GameObject go = OpenTeamScreen(out confirm, out _);
        // The ids are expected back in the order given, 2, 0, 1, not sorted.
        HeroMenuTournament.TargetBoxIds = new List<int>() { 2, 0, 1 };
        confirm.onClick.Invoke();
        HostLoop.RunFrames(3);

        Assert.Equal(new[] { 2, 0, 1 }, UiManager.BoxIdMonsterTournament);
        Assert.False(go.activeSelf);
        Assert.True(screens["PvpTournament"].activeSelf);
        Assert.Empty(HostLoop.Errors);
    }

    [Fact]
    public void BackWithFewerThanThreePicksSendsNoParty()
    {
        GameObject info;
        GameObject go = OpenTeamScreen(out _, out info);
        // One pick is fewer than three, so the menu is expected to stay open, show its info and
        // send nothing.
        HeroMenuTournament.TargetBoxIds = new List<int>() { 2 };
        // The back key raises the screen's back handler.
        Get<UiManager.ClickBack>(UiManager.instance, "backClick")();
        HostLoop.RunFrames(3);

        Assert.DoesNotContain(GameServer.Received, r => r.Key == "T");
        Assert.True(go.activeSelf);
        Assert.True(info.activeSelf);
        Assert.Empty(HostLoop.Errors);
    }

    private static PvpParticipant Participant()
    {
        PvpParticipant participant = Part<PvpParticipant>("Participant");
        Set(participant, "avatarIcon", Part<Image>("Avatar"));
        Set(participant, "titleIcon", Part<Image>("Title"));
        Set(participant, "skull", new GameObject("Skull"));
        Set(participant, "nameText", Part<TextMeshProUGUI>("Name"));
        return participant;
    }

    private void ReplyBracket(string player)
    {
        // One entry in b8 holds the given name, with b4 and b2 empty; the T field carries the
        // quoted bracket.
        string bracket = "{\"b8\":[{\"i\":\"U1\",\"n\":\"" + player + "\",\"e\":\"1\",\"w\":0}],\"b4\":[],\"b2\":[],\"f\":-1}";
        Reply("T", "{\"a\":5,\"T\":" + Quote(bracket) + "}");
    }

    [Fact]
    public void ANewDayFetchesTheBracketAgain()
    {
        GameObject go = new GameObject("Bracket");
        go.SetActive(false);
        BracketTournamentManager bracket = go.AddComponent<BracketTournamentManager>();
        PvpParticipant first = Participant();
        PvpParticipantTab[] tabs = new PvpParticipantTab[3];
        // Three round tabs, each with one participant; the first tab's participant is kept so its
        // name can be read.
        for (int i = 0; i < tabs.Length; i++)
        {
            tabs[i] = Part<PvpParticipantTab>("Round");
            Set(tabs[i], "round", i);
            Set(tabs[i], "participants", new[] { i == 0 ? first : Participant() });
        }
        Set(bracket, "participanTabs", tabs);
        Set(bracket, "championParticipant", Participant());
        Set(bracket, "championLogo", new GameObject("Logo"));
        PvpTournamentRegister.TournamentStat = TourneyStat.QuarterFinal;
        ReplyBracket("Ann");
        go.SetActive(true);
        // Ten frames let the bracket request go out and return, after which the first tab shows
        // Ann.
        HostLoop.RunFrames(10);
        Assert.Equal("Ann", Get<TextMeshProUGUI>(first, "nameText").text);
        go.SetActive(false);

        // Away from the main menu: the day's screens wait for it, the tournament is reset at once.
        UiManager.instance.mainMenu = new GameObject("Main Menu UI");
        UiManager.instance.mainMenu.SetActive(false);
        // Written before the day change so any T request it makes gets the entry; the bracket
        // reply replaces it only afterwards.
        Reply("T", "{\"R\":" + Quote(Entry) + "}");
        UiManager.instance.MoveOnToTheNextDay();
        HostLoop.RunFrames(3);
        ReplyBracket("Bob");
        go.SetActive(true);
        HostLoop.RunFrames(10);

        // Bob shows only if the bracket was fetched again after the day change, rather than kept
        // from the first opening.
        Assert.Equal("Bob", Get<TextMeshProUGUI>(first, "nameText").text);
        Assert.Empty(HostLoop.Errors);
    }
}
