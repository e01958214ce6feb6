using UnityEngine;

/// <summary>
/// Event screen ("Event"). It shows the button of each event type that is running; the list is
/// asked of the server by RequestEventStatic. Back returns to Adventure when opened from there,
/// else to the main menu.
/// </summary>
public class EventManager : MonoBehaviour
{
    public static EventManager instance;

    public bool fromAdventure;

    // Index is event type - 1 (1 tournament, 2 battle event, 3 boss event).
    [SerializeField]
    private GameObject[] eventButtons = new GameObject[0];

    private static EventModelList events;

    private void Awake()
    {
        instance = this;
    }

    private void OnEnable()
    {
        UiManager.instance.backClick += Back;
        Setup();
    }

    private void OnDisable()
    {
        UiManager.instance.backClick -= Back;
    }

    public void Back()
    {
        AudioManager.instance.PlayUISFX(UISFX.CLOSE_WINDOW);
        UiManager.instance.ShowUI(fromAdventure ? "Adventure" : "Main Menu UI");
        fromAdventure = false;
    }

    public static void RequestEventStatic()
    {
        NetworkRequest req = new NetworkRequest(RequestCode.GET_EVENT);
        req.OnSuccess += delegate (object o)
        {
            events = (EventModelList)o;
            if (instance != null)
            {
                instance.Setup();
            }
        };
        req.OnFailure += delegate (string msg)
        {
        };
        NetworkManager.Instance.SendRequest(req);
    }

    /// <summary>
    /// A type's button shows while an event of that type has not ended (GameData.GameTime).
    /// </summary>
    private void Setup()
    {
        if (events == null)
        {
            return;
        }
        for (int i = 0; i < eventButtons.Length; i++)
        {
            bool running = false;
            for (int j = 0; j < events.List.Count; j++)
            {
                if (events.List[j].EventType == i + 1 && events.List[j].EndTime > GameData.GameTime)
                {
                    running = true;
                }
            }
            eventButtons[i].SetActive(running);
        }
    }
}
