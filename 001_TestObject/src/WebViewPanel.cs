/*
 * Singleton panel that hands a URL and a target RectTransform to the WebView class, which loads,
 * shows, hides or destroys the page. Start loads m_url with a random number appended. Callers set
 * isLoaded and isNotSupported.
 */
using UnityEngine;
using UnityEngine.UI;

public class WebViewPanel : MonoBehaviour
{
    public static WebViewPanel instance;
    public bool isNotSupported = false;
    public bool isLoaded = false;
    public string m_url = "https://webview.example/";

    [SerializeField]
    RectTransform m_viewArea;
    [SerializeField]
    Image m_color;

    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        else
        {
            if(instance != this)
            {
                // A later duplicate destroys its own game object and leaves the static
                // reference on the first instance.
                Destroy(this.gameObject);
                return;
            }
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        LoadWebView();
    }

    /// <summary>
    /// Sets both flags to the same value, so true marks the view as loaded and unsupported
    /// together. Nothing changes when no instance is registered.
    /// </summary>
    public void IsNotSupported(bool state)
    {
        if (instance == null) return;
        isLoaded = state;
        isNotSupported = state;
    }

    public void IsLoaded()
    {
        if (instance == null) return;
        isLoaded = true;
    }

    public void LoadWebView()
    {
        // Random.Range with ints excludes the upper bound, so the appended number runs from 100 to
        // 998.
        WebView.LoadUrlOnUI(m_url + Random.Range(100, 999), m_viewArea);
    }

    public void LoadWebView(string _url, RectTransform area)
    {
        WebView.LoadUrlOnUI(_url, area);
    }

    /// <summary>
    /// Destroy takes effect at the end of the frame, so WebView.Destroy below still runs.
    /// </summary>
    public void DestroyObject()
    {
        Destroy(this.gameObject);
        WebView.Destroy();
    }

    public void HideObject()
    {
        WebView.Hide();
    }

    public void ShowObject()
    {
        WebView.Show();
    }
}
