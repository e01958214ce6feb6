/*
 * Shows a scrollable menu of promoted apps fetched from a web service. OpenMenu activates the
 * panel and runs _OpenMenu, which either replays entries already built or clears the content and
 * starts a load. WaitForRequest parses the response into appData and hands off to
 * InstantiateAppObject, which spawns one AppObject per record while _LoadAppIcon fetches each icon
 * separately. startLoad (data parsed) and isLoaded (every entry built) decide which path a reopen
 * takes, and CloseMenu stops the tracked coroutine before fading entries out in reverse.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class CPMenu : MonoBehaviour
{
    ScreenMode mode;
    public Transform shine;
    public AppObject prefabPortrait;
    public GameObject contentPortrait;
    public Button btnClosePortrait;
    public Scrollbar scrollPortrait;
    public GameObject portraitMode;
    public GameObject loadingObject;

    string packageName;
    int platformID;
    AppObject prefabUsed;
    GameObject contentObject;
    Scrollbar scrollBar;
    Button btnClose;
    AppObject[] apps;
    B_App[] appData;
    bool isLoaded;
    bool startLoad;
    int size;
    int count;
    Coroutine requestCoroutine;

    //url request
    string url = "https://platform.promo.example/crosspromotion/serve_ads.php";
    string imageUrl = "https://platform.promo.example/crosspromotion/img/";
    
    /// <summary>
    /// Must run before OpenMenu, because _OpenMenu reads scrollBar and contentObject set here; the
    /// mode only compares width to height, so a square screen counts as landscape.
    /// </summary>
    public void Init()
    {
        platformID = 1;
        packageName = Application.identifier;

        // Only portrait fields are wired up; landscape uses the same portrait fields.
        if(Screen.width < Screen.height) { mode = ScreenMode.Portrait; }
        else { mode = ScreenMode.Landscape; }

        if (mode == ScreenMode.Portrait)
        {
            prefabUsed = prefabPortrait;
            contentObject = contentPortrait;
            btnClose = btnClosePortrait;
            scrollBar = scrollPortrait;
        }
        else
        {
            prefabUsed = prefabPortrait;
            contentObject = contentPortrait;
            btnClose = btnClosePortrait;
            scrollBar = scrollPortrait;
        }
    }

    public void PlayUISfx(int index)
    {
        AudioManager.instance.PlayUISFX(index);
    }

    //START
    public void OpenMenu()
    {
        gameObject.SetActive(true);
        StartCoroutine(_OpenMenu());
    }

    void Update()
    {
        shine.Rotate(0, 0, 20 * Time.deltaTime);
    }

    IEnumerator _OpenMenu()
    {
        portraitMode.SetActive(true);
        scrollBar.value = 1;

        if(isLoaded)
        {
            // The loop bound is the content's child count, which after a completed load equals the
            // number of entries held in apps.
            count = contentObject.transform.childCount;
            for (int x = 0; x < count; x++)
            {
                apps[x].gameObject.SetActive(true);
                apps[x].StartAnimationFast();
                yield return new WaitForFixedUpdate();
            }
        }
        
        if(!isLoaded)
        {
            foreach (Transform t in contentObject.transform)
            { Destroy(t.gameObject); }

            // startLoad means an earlier request already filled appData, so the entries are
            // rebuilt without fetching again.
            if(startLoad)
            {
                requestCoroutine = StartCoroutine(InstantiateAppObject());
            }
            else
            {
                WWW www = new WWW(url + "?pkg=" + packageName + "&plt=" + platformID);
                requestCoroutine = StartCoroutine(WaitForRequest(www));
            }
        }
    }

    IEnumerator InstantiateAppObject()
    {
        // One entry is built per record; an empty array builds none, so the loading indicator
        // stays on, since it is only hidden after the first entry.
        size = appData.Length;
        apps = new AppObject[size];
        for (int x = 0; x < size; x++)
        {
            apps[x] = Instantiate(prefabUsed, contentObject.transform);
            apps[x].StartAnimation();

            StartCoroutine(_LoadAppIcon(x));

            apps[x].appTitle.text = appData[x].AppTitle;
            apps[x].appDesc.text = appData[x].AppDescription;
            apps[x].url = appData[x].AppURL;

            // Entries appear 0.4 s apart; with 5 records the list takes about 2 s to fill.
            yield return new WaitForSeconds(0.4f);

            if(x == 0) { loadingObject.SetActive(false); }
        }
        btnClose.interactable = true;
        isLoaded = true;
    }

    //REQUEST
    IEnumerator WaitForRequest(WWW www)
    {
        loadingObject.SetActive(true);
        yield return www;
        if (www.error == null)
        {
            // The service body is a bare JSON array, which JsonUtility cannot parse at top level,
            // so it is wrapped in an object whose key matches the apps field of B_Apps.
            string json = "{\"apps\":" + www.text + "}";
            appData = JsonUtility.FromJson<B_Apps>(json).Apps;
            yield return new WaitForFixedUpdate();

            startLoad = true;
            yield return StartCoroutine(InstantiateAppObject());
        }
        else if (www.error != null)
        {
            // Clearing both flags makes the next open send a fresh request instead of rebuilding
            // from appData.
            isLoaded = false;
            startLoad = false;
        }
    }

    IEnumerator _LoadAppIcon(int index)
    {
        // The icon file is named after the record's package, and the current tick count is
        // appended as a query value so each request url differs.
        WWW imageWWW = new WWW(imageUrl + appData[index].AppPackage + ".png?dt=" + System.DateTime.Now.Ticks);
        yield return imageWWW;
        Texture2D appIcon = imageWWW.texture;

        apps[index].appIcon.texture = appIcon;
    }

    //CLOSE
    public void CloseMenu()
    {
        if (requestCoroutine != null) { StopCoroutine(requestCoroutine); }
        StartCoroutine(_CloseMenu());
    }

    IEnumerator _CloseMenu()
    {
        if (isLoaded)
        {
            count = contentObject.transform.childCount;
            for (int x = 0; x < count; x++)
            {
                // Walks from the last entry to the first; with 3 entries the fade-outs run on
                // indices 2, 1, 0.
                apps[(count - 1) - x].CloseAnimation();
                yield return new WaitForFixedUpdate();
            }

            yield return new WaitForSeconds(0.01f);
            portraitMode.SetActive(false);
            gameObject.SetActive(false);
        }
        else
        {
            loadingObject.SetActive(false);
            yield return new WaitForSeconds(0.025f);
            portraitMode.SetActive(false);
            gameObject.SetActive(false);
        }
    }

    enum ScreenMode { Landscape, Portrait }
}
