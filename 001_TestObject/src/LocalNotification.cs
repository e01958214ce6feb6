/*
 * Queues notification messages and shows them one at a time on a rotating pool of slots. ShowNotif
 * appends a message and only starts processing when nothing is already running. processMessage
 * hands the next message to Animate, which fills and activates a slot, then uses Invoke to call
 * processMessage again 0.7 s later. When the queue runs out, the counters reset and the list is
 * cleared.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

[System.Serializable]
public class NotifModel
{
    public TextMeshProUGUI label;
    public LeantweenEditor anim;
    public RectTransform rectTransform;
}

public class LocalNotification : MonoBehaviour
{
    [SerializeField]
    private Vector3[] targetPos;
    [SerializeField]
    private Vector2 startPos;
    private bool isAnimating;

    /// <summary>
    /// Index of the next slot in notifs and objects; the two lists are read in parallel.
    /// </summary>
    private int timer;
    /// <summary>
    /// Index of the next unshown message in messages.
    /// </summary>
    private int timerMessage;

    private List<string> messages = new List<string>();
    [SerializeField]
    private List<NotifLabel> notifs = new List<NotifLabel>();

    [SerializeField]
    private List<GameObject> objects = new List<GameObject>();

    void Start()
    {
        GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
    }

    public void ShowNotif(string message)
    {
        messages.Add(message);

        if (!isAnimating)
        {
            isAnimating = true;
            processMessage();
        }
    }

    void Animate(string message)
    {
        objects[timer].SetActive(true);
        notifs[timer].model.label.text = message;
        notifs[timer].model.anim.Play(0);
        Invoke("processMessage", 0.7f);

        timer++;
        // Wraps the slot index, so with 3 slots the fourth message reuses slot 0.
        if(timer >= notifs.Count)
        {
            timer = 0;
        }
    }

    void processMessage()
    {
        if(messages.Count > timerMessage)
        {
            Animate(messages[timerMessage]);
            timerMessage++;
        }
        else
        {
            isAnimating = false;
            timer = 0;
            timerMessage = 0;
            messages.Clear();
        }
    }

    void OnAnimateComplete()
    {
        processMessage();
    }
}
