/*
 * Runs login, reconnect, game-time sync and account flows through the host loop on a partial scene
 * of plain GameObjects whose fields are set by name. BuildUi gives the canvas, connection popup
 * and UiManager these flows reach. StartAsSavedGuest adds saved guest credentials and the title
 * and login objects, and LogInAsSavedGuest waits for that login to finish. The server double
 * records what it receives and can drop the connection. Where a flow must finish cleanly, the
 * tests assert HostLoop.Errors is empty.
 */
using System.Collections.Generic;
using Server;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class NetworkSessionTests : TestHost
{
    // 10 March 2024, 12:00 UTC, in milliseconds since the epoch.
    private const long Noon = 1710072000000;

    /// <summary>
    /// Set by BuildUi; tests press the Retry button under it.
    /// </summary>
    private GameObject popup;

    public NetworkSessionTests()
    {
        // Each test gets a fresh session, so login state from an earlier test is not carried over.
        SessionManager.CreateNewUserSession();
        // A new start: the game UI has not been opened.
        UiManager.wasOpened = false;
    }

    // The part of the scene that these jobs reach: the canvas with its loader, UiManager, the connection
    // error popup with its button, and the main menu (hidden).
    private void BuildUi()
    {
        GameObject canvas = new GameObject("Canvas");
        popup = new GameObject("PopUpConnectionError");
        new GameObject("Retry").AddComponent<Button>().transform.SetParent(popup.transform);
        // Starts inactive so activeSelf later shows what the lost connection did.
        popup.SetActive(false);
        GameObject mainMenu = new GameObject("Main Menu UI");
        mainMenu.SetActive(false);
        GameObjectLoader loader = canvas.AddComponent<GameObjectLoader>();
        // doLoad and nameObj each hold one entry: the popup and its name.
        Set(loader, "doLoad", new[] { popup });
        Set(loader, "nameObj", new List<string> { popup.name });
        UiManager ui = canvas.AddComponent<UiManager>();
        Set(ui, "PopUpConn", popup);
        SetAll(ui, new GameObject("Texts").AddComponent<TMPro.TextMeshProUGUI>());
        SetAll(ui, new GameObject("Bars").AddComponent<Image>());
        ui.mainMenu = mainMenu;
    }

    /// <summary>
    /// Login reply for the saved guest, with UNIQUE_ID matching the saved id and u naming the user
    /// Tester, which a retry test reads back; the other tables are empty.
    /// </summary>
    private const string Session = "{\"UNIQUE_ID\":\"guest-9\",\"u\":{\"i\":\"U9\",\"n\":\"Tester\",\"s\":\"0;0;0\"},\"m\":{\"List\":[]},"
        + "\"i\":{\"List\":[]},\"s\":{\"List\":[]},\"q\":\"0,0\",\"c\":\"\",\"b\":\"\",\"w\":\"\"}";

    /// <summary>
    /// A start with a saved guest account: the scene's UI, then the title screen and the login panel,
    /// which the start leaves active; the server answers the login data.
    /// </summary>
    private void StartAsSavedGuest()
    {
        // Set first so the reply is in place when the login panel starts the login.
        Reply("l", "{\"R\":" + Quote(Session) + "}");
        PlayerPrefs.SetInt(Constant.GUEST_STATUS_KEY, (int)GuestStatus.Guest);
        PlayerPrefs.SetString(Constant.SAVED_UNIQUE_ID_KEY, "guest-9");
        PlayerPrefs.SetString(Constant.SAVED_TOKEN_KEY, "token-9");
        BuildUi();
        new GameObject("TitleScreen").AddComponent<TitleScreen>();
        UiManager.instance.titleScreen = TitleScreen.instance;
        UiManager.instance.objectUsername = new GameObject("CreateUsername");
        GameObject panel = new GameObject("NewPanelLogin");
        // Inactive while its panel field is set, then activated so the start-up finds it.
        panel.SetActive(false);
        Set(panel.AddComponent<NewLogin>(), "panel", new GameObject("Panel"));
        panel.SetActive(true);
    }

    /// <summary>
    /// The saved guest's first login has fetched the login data.
    /// </summary>
    private void LogInAsSavedGuest()
    {
        StartAsSavedGuest();
        // Waits up to 20 frames for the login, then 5 more for what the login goes on to build.
        Assert.True(HostLoop.RunUntil(() => SessionManager.CurrentSession.IsLoggedIn, 20));
        HostLoop.RunFrames(5);
        // The fetch went on to build the game UI, whose objects the scene would give.
        HostLoop.Errors.Clear();
    }

    [Fact]
    public void AutoLoginUsesTheSavedAccount()
    {
        StartAsSavedGuest();
        Assert.True(HostLoop.RunUntil(() => NetworkManager.Instance != null && NetworkManager.Instance.IsLoggedIn, 10));

        // The server saw the saved id as user name and the saved token as password, and the
        // session keeps both.
        Assert.Equal("guest-9", GameServer.UserName);
        Assert.Equal("token-9", GameServer.Password);
        Assert.Equal("guest-9", SessionManager.CurrentSession.UniqueId);
        Assert.Equal("token-9", SessionManager.CurrentSession.Token);
    }

    [Fact]
    public void LostConnectionShowsThePopupWhoseButtonLogsInAgain()
    {
        Reply("f", "{\"R\":" + Quote("{\"q\":5}") + "}");
        BuildUi();
        LogIn();
        object result = null;
        NetworkRequest request = new NetworkRequest("f");
        request.OnSuccess += r => result = r;
        NetworkManager.Instance.AssignImportantRequest(request);

        // The drop comes before the send, so the important request fails and opens the popup with
        // reconAct set.
        GameServer.DropConnection();
        NetworkManager.Instance.SendRequest(request);
        HostLoop.RunFrames(2);

        Assert.True(popup.activeSelf);
        Assert.True(UiManager.reconAct);
        Assert.Null(result);

        // Retry logs in again, the held request gets its reply, and the popup closes with reconAct
        // cleared.
        popup.GetComponentInChildren<Button>().onClick.Invoke();
        HostLoop.RunFrames(3);

        Assert.True(NetworkManager.Instance.IsLoggedIn);
        Assert.Equal(5, Assert.IsType<StaminaModel>(result).Stamina);
        Assert.False(popup.activeSelf);
        Assert.False(UiManager.reconAct);
    }

    [Fact]
    public void ALostConnectionDuringATradeHidesTheLoading()
    {
        BuildUi();
        LogIn();
        Audio();
        GameObject loading = new GameObject("LoadingNetwork");
        Set(UiManager.instance, "Loading", loading);
        GameObject popupUniversal = new GameObject("PopUpUniversal");
        GiveParts(popupUniversal.AddComponent<PopupUniversal>());
        Set(UiManager.instance, "PopUpUniversal", popupUniversal);
        Set(UiManager.instance, "popupUniversal", popupUniversal.GetComponent<PopupUniversal>());
        TradeMonster trade = Part<TradeMonster>("TradeMonster");
        GiveParts(trade);
        GameObject tradeButton = new GameObject("Trade");
        tradeButton.AddComponent<TMPro.TextMeshProUGUI>();
        Set(trade, "buttonTrade", tradeButton.AddComponent<ButtonText2>());

        // With the connection down, the trade must end on the universal popup with the loading
        // object hidden and no errors.
        GameServer.DropConnection();
        trade.Trade();
        HostLoop.RunFrames(2);

        Assert.True(popupUniversal.activeSelf);
        Assert.False(loading.activeSelf);
        Assert.Empty(HostLoop.Errors);
    }

    [Fact]
    public void GameTimeRunsWithFramesAndASyncOnTheNextDayMovesOn()
    {
        Reply("6", "{\"6\":" + Noon + "}");
        BuildUi();
        LogIn();
        HostLoop.RunFrames(2);
        // Read right after the first sync and expected within 100 ms of the time the server sent.
        long synced = GameData.GameTime;

        HostLoop.RunFrames(60);

        Assert.InRange(synced, Noon, Noon + 100);
        // Sixty frames add 60 * 16 = 960 ms, so game time advances 16 ms per host-loop frame.
        Assert.Equal(synced + 60 * 16, GameData.GameTime);

        // The next sync answers a day later; within 900 frames the day change is expected to reset
        // the tournament state from RegistrationStart to None.
        Reply("6", "{\"6\":" + (Noon + 24L * 3600 * 1000) + "}");
        PvpTournamentRegister.TournamentStat = TourneyStat.RegistrationStart;
        HostLoop.RunFrames(15 * 60);

        Assert.Equal(TourneyStat.None, PvpTournamentRegister.TournamentStat);
        Assert.Empty(HostLoop.Errors);
    }

    [Fact]
    public void ASyncAfterTheMonthTurnedMovesOn()
    {
        // 30 January 2024, 12:00 UTC, so the next day is the 31st; the next sync comes on 1 February.
        const long lateInJanuary = 1706616000000;
        Reply("6", "{\"6\":" + lateInJanuary + "}");
        BuildUi();
        LogIn();
        HostLoop.RunFrames(2);

        // Two days after the first sync the month has turned, and the reset is expected just as
        // for a plain day change.
        Reply("6", "{\"6\":" + (lateInJanuary + 2 * 24L * 3600 * 1000) + "}");
        PvpTournamentRegister.TournamentStat = TourneyStat.RegistrationStart;
        HostLoop.RunFrames(15 * 60);

        Assert.Equal(TourneyStat.None, PvpTournamentRegister.TournamentStat);
        Assert.Empty(HostLoop.Errors);
    }

    [Fact]
    public void TheShopListTheServerSentIsLoadedAtTheNextStart()
    {
        // Nested twice: w is a quoted JSON string in each shop row, and the whole list is quoted
        // again under R.
        string shops = "{\"List\":[{\"i\":7,\"w\":" + Quote("{\"l\":[{\"FromId\":\"IT0035\",\"FromQty\":9,\"ToId\":\"IT0002\",\"ToQty\":1}]}") + "}]}";
        Reply("K", "{\"R\":" + Quote(shops) + "}");
        LogIn();
        NetworkManager.Instance.SendRequest(new NetworkRequest("K"));
        HostLoop.RunFrames(2);
        // After this, GameData.Instance must load the single shop with id 7 that the K reply gave.
        ForgetGameData();

        ShopModel shop = Assert.Single(GameData.Instance.Shops.List);
        Assert.Equal(7, shop.ShopId);
        Assert.Equal("IT0002", shop.Wares.List[0].ToId);
    }

    [Fact]
    public void ARetryAfterALostConnectionGoesOnWithTheRunningGame()
    {
        LogInAsSavedGuest();

        GameServer.DropConnection();
        HostLoop.RunFrames(2);
        popup.GetComponentInChildren<Button>().onClick.Invoke();
        HostLoop.RunFrames(5);

        Assert.True(NetworkManager.Instance.IsLoggedIn);
        // After a drop and Retry in a running game, l is received only once and one listener for v
        // remains, so the retry neither repeats the first login nor adds a second listener.
        Assert.Single(GameServer.Received, r => r.Key == "l");
        Assert.Single(Get<List<NetworkInterface.INetworkRequest>>(NetworkManager.instance, "listeners"), r => r.GetRequestCode() == "v");
        Assert.Empty(HostLoop.Errors);
    }

    [Fact]
    public void TheRetryOfAFailedFirstConnectionLogsIn()
    {
        // A host under .invalid cannot resolve, so the first connection fails; the test waits up
        // to 2400 frames for the popup, then sets the host back before Retry.
        NetworkManager.Host = "game-server.invalid";
        StartAsSavedGuest();

        Assert.True(HostLoop.RunUntil(() => popup.activeSelf, 40 * 60));
        Assert.False(SessionManager.CurrentSession.IsLoggedIn);

        NetworkManager.Host = "localhost";
        popup.GetComponentInChildren<Button>().onClick.Invoke();
        HostLoop.RunFrames(5);

        Assert.True(NetworkManager.Instance.IsLoggedIn);
        // The retry ran the full login, so the user from the Session reply is loaded.
        Assert.Equal("Tester", SessionManager.CurrentSession.GetUserModel().UserName);
        Assert.False(popup.activeSelf);
    }

    [Fact]
    public void ASavedGuestBindsTheAccountFromTheSettings()
    {
        // Reply for ad, the request the binding is expected to send.
        Reply("ad", "{\"R\":\"{}\"}");
        LogInAsSavedGuest();
        // As the welcome leaves it once the game UI is made.
        TitleScreen.instance.gameObject.SetActive(false);
        Audio();
        GameObject popupUniversal = new GameObject("PopUpUniversal");
        GiveParts(popupUniversal.AddComponent<PopupUniversal>());
        Set(UiManager.instance, "PopUpUniversal", popupUniversal);
        Set(UiManager.instance, "popupUniversal", popupUniversal.GetComponent<PopupUniversal>());
        GameObject settings = new GameObject("PrefabSetting");
        settings.SetActive(false);
        Setting setting = settings.AddComponent<Setting>();
        GiveParts(setting);
        // Registered under its prefab name, and activated only after its parts are given, so its
        // start-up finds them.
        Get<Dictionary<string, GameObject>>(UiManager.instance, "dictionary").Add("PrefabSetting", settings);
        settings.SetActive(true);

        // The binding button brings the title screen back for the platform login. Once doLogin
        // runs, ad has been sent, guest status is 2, and the title screen and settings are hidden.
        Get<Button>(setting, "bindingButton").onClick.Invoke();
        Assert.True(TitleScreen.instance.gameObject.activeSelf);
        PlatformScript.Instance.doLogin("player@example.com", "secret", "https://platform.example/user/mobile/login_token.php");
        HostLoop.RunFrames(3);

        Assert.Contains(GameServer.Received, r => r.Key == "ad");
        Assert.False(TitleScreen.instance.gameObject.activeSelf);
        Assert.Equal(2, PlayerPrefs.GetInt(Constant.GUEST_STATUS_KEY));
        Assert.False(settings.activeSelf);
        Assert.Empty(HostLoop.Errors);
    }
}
