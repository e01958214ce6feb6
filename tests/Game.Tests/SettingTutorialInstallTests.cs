using System.Collections.Generic;
using PRIRONOR.ThirdParty;
using Server;
using Sfs2X.Entities.Data;
using ThirdPartyServices;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SettingTutorialInstallTests : TestHost
{
    private const string Session = "{\"UNIQUE_ID\":\"guest-7\",\"u\":{\"i\":\"U7\",\"n\":\"Tester\",\"p\":\"0X-1X-1\",\"a\":30},"
        + "\"m\":{\"List\":[{\"i\":0,\"m\":\"M00001\"}]},\"i\":{\"List\":[]},\"s\":{\"List\":[]},\"q\":\"0,0\",\"c\":\"\",\"b\":\"\",\"w\":\"\"}";

    /// <summary>
    /// Builds one dialogue with an element per task, its ids following the order given, so Steps(A,
    /// B) holds A with id 0 and B with id 1.
    /// </summary>
    private static DialogueElements Steps(params TutorialEvent[] tasks)
    {
        DialogueElements steps = new DialogueElements(tasks.Length);
        for (int i = 0; i < tasks.Length; i++)
        {
            steps.elements[i] = new DialogueElement { id = i, taskToDo = tasks[i] };
        }
        return steps;
    }

    [Fact]
    public void MusicPlusStopsAtOneStoresAndAppliesIt()
    {
        SessionManager.SetLoginSession(JsonUtility.FromJson<UserSession>(Session));
        PlayerPrefs.SetFloat("bgmvol", 0.8f);
        AudioManager audio = new GameObject("AudioManager").AddComponent<AudioManager>();
        audio.bgmSource = new GameObject("BGM").AddComponent<AudioSource>();
        // With bgmvol at 0.8 and mkPlus at 0.3, one press would reach 1.1, so the expected 1 shows
        // the value is capped; the source then gets 1 × volumeMaster 0.5 = 0.5, as asserted below.
        Set(audio, "mkPlus", 0.3f);
        Set(audio, "volumeMaster", 0.5f);
        GameObject popup = new GameObject("PrefabSetting");
        // The object stays inactive while the component and its parts are added, so Setting's
        // start-up code runs only at SetActive(true), with every button and text field already
        // filled.
        popup.SetActive(false);
        Setting setting = popup.AddComponent<Setting>();
        GiveParts(setting);
        popup.SetActive(true);

        Get<Button>(setting, "bgmPlusButton").onClick.Invoke();

        Assert.Equal(1f, AudioManager.ValVolBGM);
        Assert.Equal(1f, PlayerPrefs.GetFloat("bgmvol", 0f));
        Assert.Equal(0.5f, audio.bgmSource.volume);
        Assert.Equal("100%", Get<TextMeshProUGUI>(setting, "bgmText").text);
        Assert.Empty(HostLoop.Errors);
    }

    [Fact]
    public void MusicPlusAfterASceneReloadAppliesToTheLiveManager()
    {
        SessionManager.SetLoginSession(JsonUtility.FromJson<UserSession>(Session));
        PlayerPrefs.SetFloat("bgmvol", 0.8f);
        Audio();
        AudioManager audio = AudioManager.instance;
        Set(audio, "mkPlus", 0.3f);
        Set(audio, "volumeMaster", 0.5f);
        // The reloaded scene brings its own manager, which gives way to the one already there.
        Audio();
        // A frame passes after the second manager appears and before the popup opens; the
        // assertion then checks the source of the first manager, the one kept from
        // AudioManager.instance.
        HostLoop.RunFrame();
        GameObject popup = new GameObject("PrefabSetting");
        popup.SetActive(false);
        Setting setting = popup.AddComponent<Setting>();
        GiveParts(setting);
        popup.SetActive(true);

        Get<Button>(setting, "bgmPlusButton").onClick.Invoke();

        Assert.Equal(0.5f, audio.bgmSource.volume);
        Assert.Empty(HostLoop.Errors);
    }

    [Fact]
    public void LastTaskDoneStoresFinishAndEndsTheTutorial()
    {
        LogIn();
        SessionManager.SetLoginSession(JsonUtility.FromJson<UserSession>(Session));
        UiManager ui = new GameObject("UiManager").AddComponent<UiManager>();
        GameObject overlay = new GameObject("Tutorial");
        overlay.SetActive(false);
        Tutorial tutorial = overlay.AddComponent<Tutorial>();
        // Four dialogues, the last holding two tasks; the test presses the button once before and
        // once after the upgrade is reported.
        Set(tutorial, "dialogues", new[] { Steps(TutorialEvent.CHOOSE_MOMON), Steps(TutorialEvent.OPEN_ADVENTURE),
            Steps(TutorialEvent.CHANGE_FORMATION), Steps(TutorialEvent.UPGRADE_MONSTER, TutorialEvent.FINISH_UPGRADING) });
        Set(tutorial, "box", Part<RectTransform>("Box"));
        Button button = Part<Button>("Button");
        Set(tutorial, "button", button);
        Set(tutorial, "pointer", Part<Animator>("Pointer"));
        Set(tutorial, "character", Part<Image>("Character"));
        Set(tutorial, "expressions", new Sprite[1]);
        ui.isTutorialOn = true;
        tutorial.SetState(SessionManager.CurrentSession.GetUserModel().TutorialState);
        overlay.SetActive(true);

        button.onClick.Invoke();
        Tutorial.instance.SetUpgradeMonsterSuccessful(true);
        // The tutorial is still on after the first press and the upgrade report; only the second
        // press and the two frames after it are expected to end it.
        Assert.True(ui.isTutorialOn);
        button.onClick.Invoke();
        HostLoop.RunFrames(2);

        KeyValuePair<string, ISFSObject> sent = GameServer.Received.FindLast(request => request.Key == "I");
        Assert.Equal(37, JsonUtility.FromJson<TutorialModel>(sent.Value.GetText("P")).tutorialStep);
        Assert.Equal(37, SessionManager.CurrentSession.GetUserModel().TutorialState);
        Assert.False(ui.isTutorialOn);
        Assert.False(overlay.activeSelf);
        Assert.Empty(HostLoop.Errors);
    }

    [Fact]
    public void InitMarksThisBuildModdedAndTheNextScreenForcesAnAd()
    {
        // Cleared first, so the assertion below shows that Init itself set it.
        Config.isModAPK = false;
        GameObject help = new GameObject("Help");
        // The help object stays inactive until its background is set, so HelpManager starts with
        // that field in place.
        help.SetActive(false);
        GameObject helpBackground = new GameObject("Background");
        helpBackground.SetActive(false);
        Set(help.AddComponent<HelpManager>(), "background", helpBackground);
        help.SetActive(true);
        UiManager ui = new GameObject("UiManager").AddComponent<UiManager>();

        ThirdParty.Instance.Init();
        // Counted just before ShowUI, so the expected ads + 1 comes from that one call.
        int ads = AdsService.ForcedAdsShown;
        ui.ShowUI("Mail");

        Assert.True(Config.isModAPK);
        Assert.NotEqual(string.Empty, PlayerPrefs.GetString("ill_apk"));
        Assert.Equal(ads + 1, AdsService.ForcedAdsShown);
        Assert.Empty(HostLoop.Errors);
    }
}
