/*
 * Queues broadcast messages and scrolls them one by one across a banner, while messages whose
 * title parses as an integer open tournament popups instead. Compute shows the message at the
 * current index, echoes it to chat and plays the slide-in clip. SetAnim then scrolls the text
 * left, and CheckSlideCount, called on completion, shows the next message or empties the queue and
 * slides the banner away. Compute waits in 10 second steps while a battle or gacha result is on
 * screen, and ChangePos and WhileEnable move the banner and resume an interrupted scroll.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class BroadcastMessageManager : MonoBehaviour
{
    public static BroadcastMessageManager instance;

    [SerializeField] List<BroadcastMessageModel> models = new List<BroadcastMessageModel>();
    [SerializeField] TextMeshProUGUI textMessage;
    [SerializeField] GameObject messageContainer;
    [SerializeField] float timeSlide;

    [SerializeField] Vector2 posUp;
    [SerializeField] Vector2 posDown;

    Vector3 startPos;

    RectTransform rect;
    RectTransform rectMessage;
    LeantweenHelper anim;

    string s;
    string key;
    string key2;

    /// <summary>
    /// Index of the next message in models, not a time value.
    /// </summary>
    int timer;

    /// <summary>
    /// True while the queue is playing, so SetMessage only appends and lets CheckSlideCount reach
    /// the new message.
    /// </summary>
    bool begin;
    bool isBoss;

    float counter;
    float distance;

    [SerializeField]
    List<BroadcastMessageModel> reward = new List<BroadcastMessageModel>();

    List<string> keys = new List<string>() { "0", "1", "2", "3" };

    [SerializeField]
    List<BroadcastMessageModel> rewardBoss = new List<BroadcastMessageModel>();

    List<string> keysBoss = new List<string>() { "4", "5", "6" };

    private void Awake()
    {
        instance = this;

        rect = messageContainer.GetComponent<RectTransform>();
        rectMessage = textMessage.GetComponent<RectTransform>();
        anim = messageContainer.GetComponent<LeantweenHelper>();

        startPos = textMessage.transform.localPosition;

        s = DataLoader.LoadUIContent().Get("txt_BROADCAST_MESSAGE_COLOR").Content;
    }

    public void SetMessage(BroadcastMessageModel _model)
    {
        int idx = 0;

        if(int.TryParse(_model.Title, out idx)) {
            StartCoroutine(Set(idx, _model));

            return;
        }

        models.Add(_model);

        if(!begin) {
            Compute();
        }
    }

    IEnumerator Set(int idx, BroadcastMessageModel _model)
    {
        // Polls each second until the tournament holder exists; messages whose index is not in
        // AllKeys are then dropped.
        while (TournamentHolder.instance == null) {
            yield return new WaitForSeconds(1f);
        }

        if (TournamentHolder.AllKeys.Contains(idx)) {
            string name = string.Empty;

            try {
                var model = _model;

                if (!string.IsNullOrEmpty(model.Message)) {
                    name = model.Message;
                } else {
                    name = string.Empty;
                }
            } catch {
                name = string.Empty;
            }

            TournamentHolder.NameBosses.Add(name);
            TournamentHolder.ShowPopup(idx);
        }
    }

    private void Compute()
    {
        begin = true;

        anim.enabled = true;

        // The index is not advanced here, so the same message is retried after the delay.
        if (MainMenu.instance == null || (UIBattle.instance != null && UIBattle.instance.gameObject.activeInHierarchy) || (GachaResult.instance != null && GachaResult.instance.gameObject.activeInHierarchy)) {
            Invoke("Compute", 10f);
            return;
        }

        ChatManager.SendBroadcastMessage(models[timer].Message);

        rectMessage.anchoredPosition = startPos;

        textMessage.text = string.Empty;

        var builder = Util.GetFormattedString(s, models[timer].Title, models[timer].Message);

        textMessage.text = builder;

        messageContainer.SetActive(true);

        key = MainMenu.instance != null && MainMenu.instance.gameObject.activeInHierarchy ? "slide 2" : "slide";
        key2 = MainMenu.instance != null && MainMenu.instance.gameObject.activeInHierarchy ? "slide back 2" : "slide back";

        anim.Play(key);

        // Advanced before the scroll ends, so CheckSlideCount compares the number of messages
        // already shown.
        timer++;

        setAnimRoutine = StartCoroutine(SetAnim());
    }

    IEnumerator SetAnim()
    {
        anim.enabled = true;

        // Gives the slide-in clip a second before the text starts moving.
        yield return new WaitForSeconds(1f);

        var contStart = (Vector2)textMessage.GetComponent<RectTransform>().localPosition;

        timeSlide = rectMessage.rect.width / 30f;

        // Duration is the text width divided by 30, with a minimum of 6 seconds: a width of 300
        // gives 10 seconds, and a width of 120 gives 4, raised to 6.
        timeSlide = timeSlide < 6f ? 6f : timeSlide;

        // Moving left by the container width plus the text width carries the text fully out of
        // view.
        var targetPos = new Vector2((rect.rect.width + rectMessage.rect.width) * -1, startPos.y);

        LeanTween.moveLocalX(textMessage.gameObject, targetPos.x, timeSlide).setFrom(startPos).setOnComplete(CheckSlideCount);

        distance = Vector3.Distance(targetPos, contStart);

        setAnimRoutine = null;
    }

    Coroutine setAnimRoutine;

    bool cont;

    IEnumerator SetContAnim()
    {
        yield return null;

        var contStart = (Vector2)textMessage.GetComponent<RectTransform>().localPosition;

        var targetPos = new Vector2((rect.rect.width + rectMessage.rect.width) * -1, startPos.y);

        float currDis = Vector3.Distance(targetPos, contStart);

        // Keeps the original speed by scaling time to the remaining distance: 400 left of 1000
        // with timeSlide 10 gives 4 seconds.
        float time = (currDis / distance) * timeSlide;

        LeanTween.moveLocalX(textMessage.gameObject, targetPos.x, time).setFrom(contStart).setOnComplete(CheckSlideCount);

        cont = true;
    }

    private void CheckSlideCount()
    {
        if (timer >= models.Count) {
            begin = false;
            timer = 0;
            models.Clear();

            anim.Play(key2);

            anim.enabled = false;

            cont = false;
        } else {
            textMessage.text = string.Empty;

            if (UIBattle.instance != null && UIBattle.instance.gameObject.activeInHierarchy) {
                // While a battle is shown the queue pauses, checking again every 10 seconds.
                Invoke("CheckSlideCount", 10f);
            } else {
                Compute();
            }
        }
    }

    void WhileEnable()
    {
        // Still in SetAnim's first-second wait, so the scroll is simply restarted from that wait.
        if (setAnimRoutine != null) {
            StopCoroutine(setAnimRoutine);
            setAnimRoutine = StartCoroutine(SetAnim());
            return;
        }

        anim.enabled = true;

        LeanTween.cancel(textMessage.gameObject);

        if (!cont) {
            StartCoroutine(SetContAnim());
        } else {
            StopCoroutine(SetContAnim());
            StartCoroutine(SetContAnim());
        }
    }

    public static void DisableContainer()
    {
        LeanTween.cancel(instance.textMessage.gameObject);
        // Advances the queue directly, as if the current scroll had finished.
        instance.CheckSlideCount();
    }

    public static void ChangePos(bool IsOnTop)
    {
        if (!instance.messageContainer.activeInHierarchy) {
            return;
        }

        instance.anim.enabled = false;

        // The top position also resumes the scroll through WhileEnable; the bottom one only moves
        // the banner and sets its exit clip.
        if (IsOnTop) {
            instance.anim.enabled = true;
            instance.key2 = "slide back";

            instance.rect.anchoredPosition = instance.posUp;
            instance.WhileEnable();
        } else {
            instance.anim.enabled = true;
            instance.key2 = "slide back 2";

            instance.rect.anchoredPosition = instance.posDown;
        }
    }
}
