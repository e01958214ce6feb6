/*
 * Shows a news panel that downloads a JSON headline list, builds one title tab per entry and
 * displays the selected article in a WebView. Enabling the panel schedules Show, which requests
 * the list and retries every second on error. On success the list is parsed into NewsModelList and
 * SetupTitle starts. SetupTitle reuses or creates tabs, hides the extras and opens the first one,
 * whose click path comes back through the static ViewNews to re-enable all tabs and load the
 * article. LoadingActive shares isLoaded with the request and spins an indicator while loading
 * drags on.
 */
using TMPro;
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class NewsManager : MonoBehaviour
{
    public static NewsManager instance = null;
    [SerializeField]
    private RectTransform contentText = null;
    [SerializeField]
    private Transform titleContainer = null;
    [SerializeField]
    private Transform loading = null;
    [SerializeField]
    private GameObject titleTab = null;
    [SerializeField]
    private Button closeButton = null;
    [SerializeField]
    private List<NewsTitleTab> tabs = new List<NewsTitleTab>();
    [SerializeField]
    private NewsModelList models = null;
    public static bool isOpen = false;
    private bool isLoaded = false;

    [SerializeField]
    private RectTransform selRect = null;
    [SerializeField]
    private Image dimBg = null;

    private void Awake()
    {
        instance = this;
        closeButton.onClick.AddListener(Close);
        gameObject.SetActive(false);
    }
    private void Start()
    {
        selRect = this.GetComponent<RectTransform>();
        dimBg = this.GetComponent<Image>();
        if (UiManager.isXRes)
        {
            Vector3 temp = new Vector3(1, 0.8f, 1);
            selRect.localScale = temp;
            dimBg.enabled = false;
        }
    }
    private void OnEnable()
    {
        Invoke("Show", 0.02f);
        UiManager.instance.backClick += Close;
        StartCoroutine(LoadingActive());
        // LoadingActive is already paused on its 3-second wait at this point, so this line hides
        // any spinner still visible from an earlier opening without affecting the new one.
        loading.gameObject.SetActive(false);
    }
    private void OnDisable()
    {
        WebView.Hide();
        StopCoroutine("LoadingActive");
        // Reset so the spinner loop runs again on the next opening until a new list arrives.
        isLoaded = false;
        UiManager.instance.backClick -= Close;
    }
    void Show()
    {
        isOpen = true;

        // Starting a coroutine on an inactive object fails, so a delayed or retried Show that
        // fires after the panel is hidden stops here.
        if (!gameObject.activeInHierarchy)
            return;

        StartCoroutine(GetContent());
    }
    IEnumerator GetContent()
    {
        // The current UTC tick count is sent as a query value so each request URL differs.
        string key = System.DateTime.UtcNow.Ticks.ToString();
        string url = "https://api.newsgame.example/newslist.php?a=" + key;
        using (var wwwip = new WWW(url))
        {
            yield return wwwip;
            if (string.IsNullOrEmpty(wwwip.error))
            {
                models = JsonUtility.FromJson<NewsModelList>(wwwip.text);
                StartCoroutine(SetupTitle());
                isLoaded = true;
            }
            else
            {
                isLoaded = false;
                Invoke("Show", 1);
            }
        }
    }
    IEnumerator LoadingActive()
    {
        yield return new WaitForSeconds(3);
        loading.gameObject.SetActive(true);
        while (!isLoaded)
        {
            loading.Rotate(0, 0, -8);
            yield return new WaitForFixedUpdate();
        }
        loading.gameObject.SetActive(false);
    }

    IEnumerator SetupTitle()
    {
        // Tabs grow one per entry as needed. For example, with 2 existing tabs and 5 entries, tabs
        // 0–1 are reused and 3 are instantiated. Each tab waits one frame.
        int count = models.l.Count;
        for (int i = 0; i < count; i++)
        {
            if (tabs.Count < count)
                tabs.Add(Instantiate(titleTab, titleContainer).GetComponent<NewsTitleTab>());

            tabs[i].SetTitle(models.l[i]);
            tabs[i].gameObject.SetActive(true);
            yield return null;
        }
        // Leftover tabs from a longer earlier list are hidden, not destroyed, so they can be
        // reused.
        if (tabs.Count > count)
        {
            for (int i = count; i < tabs.Count; i++)
            {
                tabs[i].gameObject.SetActive(false);
                yield return null;
            }
        }

        // Opening the first tab goes through NewsTitleTab.ViewContent, so it also plays the select
        // sound and disables that tab's button.
        if (tabs.Count > 0)
            tabs[0].ViewContent();
    }
    private void ViewContent(string url)
    {
        foreach (NewsTitleTab tab in tabs)
        {
            if (tab != null)
                tab._Reset();
        }

        string key = System.DateTime.UtcNow.Ticks.ToString();
        WebView.LoadUrlOnUI(url + "?as=" + key, contentText);
        WebView.Show();
    }

    public static void ViewNews(string url)
    {
        instance.ViewContent(url);
    }
    public static void OpenNews()
    {
        instance.gameObject.SetActive(true);
    }

    public static void CloseNews()
    {
        if (instance != null)
            instance.gameObject.SetActive(false);
    }
    public static void OpenNews(float delay)
    {
        instance.EnableWithDelay(delay);
    }
    void EnableWithDelay(float delay)
    {
        Invoke("ActiveNews", delay);
    }
    void ActiveNews()
    {
        this.gameObject.SetActive(true);
    }

    void DeactivateTabs()
    {
        for (int i = 0; i < tabs.Count; i++)
        {
            tabs[i].gameObject.GetComponent<Button>().interactable = true;
        }
    }
    void Close()
    {
        AudioManager.instance.PlayUISFX(UISFX.CLOSE_WINDOW);
        DeactivateTabs();
        WebView.Hide();
        gameObject.SetActive(false);
        UiManager.instance.RequestIap(0, 5);
    }
}

[System.Serializable]
public class NewsModelList
{
    [SerializeField]
    public List<NewsModel> l;
}
[System.Serializable]
public class NewsModel
{
    [SerializeField]
    private string NewsId, NewsTitle, NewsContent, NewsPublishDate, NewsEndDate;
    [SerializeField]
    private string IsDeleted;

    public string Title { get { return NewsTitle; } }
    public string Url { get { return NewsContent; } }

}
