/*
 * Drives one world boss card. Set(BossModel) stores the boss, and Set(BossUpdateModel) must
 * follow, since it reads that boss to pick the icon; it computes the health percentage and event
 * window, then starts CheckTime. CheckTime recomputes both countdowns against the game clock, sets
 * the begin, waiting and passed flags, reschedules itself each second while the event is pending
 * or running, and switches the card into the Passed or NotAvailable state. GoTo hands the models
 * and remaining time to WorldBossEventManager and opens the boss info UI; after that, each tick
 * also updates those static values.
 */
using System;
using System.Collections;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class BossEventTab : MonoBehaviour
{
    Button goButton;
    [SerializeField] TextMeshProUGUI nameText;
    [SerializeField] TextMeshProUGUI timeText;
    [SerializeField] TextMeshProUGUI healthText;
    [SerializeField] GameObject coomingSoon;
    TextMeshProUGUI infoText;

    [SerializeField] Image iconBoss;

    [SerializeField] BossModel model;
    [SerializeField] BossUpdateModel updateModel;

    [SerializeField] bool isBegin;
    [SerializeField] bool isWaiting;
    [SerializeField] bool isPassed;
    [SerializeField] bool isGoingOn;

    DateTime begin;
    DateTime end;
    TimeSpan totalStart;
    TimeSpan totalEnd;

    string startString;
    string endString;
    string closedString;
    string notAvailableString;
    string passedString;
    string comingSoonString;

    /// <summary>
    /// Invoke looks methods up by this name, so it must stay equal to CheckTime's name.
    /// </summary>
    string checkTimeMethod = "CheckTime";
    string bossIconKey = "world_boss_";
    string bossInfoUiKey = "WorldBossInfo";

    [SerializeField] RectTransform imageRect;
    bool isAlive;

    private void Start()
    {
        goButton = GetComponent<Button>();
        infoText = coomingSoon.GetComponent<TextMeshProUGUI>();

        goButton.onClick.AddListener(GoTo);

        startString = GameData.Instance.UIContent.Get("txt_START_IN").Content;
        endString = GameData.Instance.UIContent.Get("txt_END_IN_TIME").Content;
        closedString = GameData.Instance.UIContent.Get("txt_CLOSED").Content;

        passedString = GameData.Instance.UIContent.Get("txt_PASSED").Content;
        comingSoonString = GameData.Instance.UIContent.Get("txt_COOMING_SOON").Content;
        notAvailableString = GameData.Instance.UIContent.Get("txt_NOT_AVAILABLE").Content;

        if (UiManager.isXRes) {
            var xResVector = new Vector2(-120, 2.7f);

            imageRect.localPosition = (xResVector);

            xResVector = new Vector2(200, 130f);

            imageRect.sizeDelta = xResVector;
        }
    }

    public IEnumerator Set(BossModel _model)
    {
        UiManager.SetLoadingOn();

        model = _model;

        yield return new WaitForEndOfFrame();
    }

    void OnEnable()
    {
        // Reset on enable, so a tab stops feeding WorldBossEventManager until GoTo is pressed
        // again.
        isGoingOn = false;
    }

    public IEnumerator Set(BossUpdateModel _model)
    {
        // The key uses the lowercase text before the first underscore, so a ResourceId of
        // Golem_Fire gives world_boss_golem.
        iconBoss.sprite = SpriteManager.GetSprite(bossIconKey + model.ResourceId.ToLower().Split('_')[0]);

        isPassed = false;

        updateModel = _model;

        yield return new WaitForFixedUpdate();

        float rawHealth = (float)updateModel.RemainingHP / (float)updateModel.MaxHP * 100f;

        // Any health above 0 but under 1 percent shows as 1; otherwise the value is truncated. For
        // example, 5 of 1000 HP gives 0.5, shown as 1, and 457 of 1000 gives 45.
        int health = rawHealth < 1f ? rawHealth > 0 ? 1 : 0 : (int)rawHealth;

        yield return new WaitForFixedUpdate();

        healthText.text = health.ToString() + "%";

        isAlive = health > 0;

        iconBoss.color = Color.white;

        // StartTime is in milliseconds and is rounded to whole seconds after DefaultTime; the end
        // adds ActiveDuration as seconds.
        begin = MainMenu.DefaultTime.AddSeconds(Math.Round(model.StartTime / 1000.0)).ToLocalTime();

        end = MainMenu.DefaultTime.AddSeconds(Math.Round((model.StartTime / 1000.0) + model.ActiveDuration)).ToLocalTime();

        DateTime current = MainMenu.DefaultTime.AddSeconds(Math.Round(GameData.GameTime / 1000.0)).ToLocalTime();

        totalStart = begin - current;

        // The icon stays grey until the start time is reached.
        if (totalStart.TotalSeconds > 0) {
            SetGreyColor();
        }

        nameText.text = model.BossName;

        infoText.color = Color.white;
        infoText.fontSize = 23f;

        CheckTime();
    }

    void CheckTime()
    {
        var current = MainMenu.DefaultTime.AddSeconds(Math.Round(GameData.GameTime / 1000.0)).ToLocalTime();

        totalStart = begin - current;
        totalEnd = end - current;

        if (totalStart.TotalSeconds > 0) {
            timeText.text = Util.GetFormattedString(startString, totalStart.Hours.ToString().PadLeft(2, '0'), totalStart.Minutes.ToString().PadLeft(2, '0'), totalStart.Seconds.ToString().PadLeft(2, '0'));

            isBegin = false;
            isWaiting = true;

            Invoke(checkTimeMethod, 1f);
        } else {
            isWaiting = false;
            isBegin = totalEnd.TotalSeconds > 0;

            if (totalEnd.TotalSeconds > 0) {
                if (updateModel.RemainingHP <= 0) {
                    isPassed = true;
                } else {
                    coomingSoon.SetActive(false);

                    if (isGoingOn) {
                        // The manager receives the text from the previous tick, since the new
                        // countdown is written just below.
                        WorldBossEventManager.TimeLeft = timeText.text;
                        WorldBossEventManager.Time = totalEnd;
                    }

                    timeText.text = Util.GetFormattedString(endString, totalEnd.Hours.ToString().PadLeft(2, '0'), totalEnd.Minutes.ToString().PadLeft(2, '0'), totalEnd.Seconds.ToString().PadLeft(2, '0'));

                    Invoke(checkTimeMethod, 1f);
                }
            } else {
                isBegin = false;
                isPassed = true;

                if (isGoingOn) {
                    WorldBossEventManager.TimeLeft = string.Empty;
                    WorldBossEventManager.Time = new TimeSpan(0);
                }

                timeText.text = closedString;
            }
        }

        // && binds tighter than ||, so the button is on while the event runs, or whenever the boss
        // reads as dead; Passed and NotAvailable below can still switch it off.
        goButton.interactable = isBegin && !isWaiting || !isAlive;

        if (isPassed) {
            Passed();
        } else if ((!isBegin && !isWaiting) || !isAlive) {
            NotAvailable();
        }
    }

    public void NotAvailable()
    {
        SetGreyColor();

        goButton.interactable = false;

        healthText.text = notAvailableString;

        coomingSoon.SetActive(true);
        infoText.text = comingSoonString;

        infoText.color = Color.white;
        infoText.fontSize = 23f;

        timeText.text = string.Empty;
        nameText.text = string.Empty;
    }

    public void Passed()
    {
        SetGreyColor();
        goButton.interactable = false;

        healthText.text = notAvailableString;

        coomingSoon.SetActive(true);
        infoText.text = passedString;

        infoText.color = Color.red;
        infoText.fontSize = 29f;

        timeText.text = string.Empty;
        // Unlike NotAvailable, the passed card keeps the boss name visible.
        nameText.text = model.BossName;
    }

    void SetGreyColor()
    {
        iconBoss.color = Color.grey;
    }

    public void GoTo()
    {
        // Lets later CheckTime ticks keep WorldBossEventManager's time values current.
        isGoingOn = true;

        WorldBossEventManager.Model = updateModel;
        WorldBossEventManager.ModelOfBoss = model;
        WorldBossEventManager.TimeLeft = timeText.text;

        WorldBossEventManager.instance.ResetAnim();
        WorldBossEventManager.Time = totalEnd;

        UiManager.instance.ShowUI(bossInfoUiKey);

        AudioManager.instance.PlayUISFX(UISFX.SELECT);
    }
}
