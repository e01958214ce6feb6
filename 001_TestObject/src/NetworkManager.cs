using System.Collections.Generic;
using NetworkInterface;
using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Entities.Data;
using Sfs2X.Requests;
using UnityEngine;

/// <summary>
/// Talks to the game server over SmartFox: sends each request's code and params, and hands every reply
/// to the request waiting for its code and to the listeners of that code. Replies are handled on the
/// game's frame, in Update, which also advances GameData.GameTime; once logged in, GameData.AutoSyncTime
/// keeps it in step with the server. A connection lost while the game UI is up shows UiManager's
/// connection error popup, whose button (Initialize) connects and logs in again.
/// </summary>
public class NetworkManager : MonoBehaviour
{
    public static NetworkManager instance;

    public static NetworkManager Instance
    {
        get { return instance; }
    }

    // Server address settings; they point at this machine.
    public static string Host = "127.0.0.1";
    public static int Port = 9933;
    public static string Zone = "Game";

    /// <summary>
    /// A reply holding this key is an error reply; its text is the failure message.
    /// </summary>
    public const string ERROR_KEY = "e";

    private SmartFox sfs;
    private bool isLoggedIn;
    private Coroutine syncTime;

    // Requests sent (or waiting for the login to be sent) until their reply, in sending order.
    private List<INetworkRequest> requests = new List<INetworkRequest>();
    private List<INetworkRequest> listeners = new List<INetworkRequest>();
    // Important requests must complete: they outlive a lost connection and are sent again at the next login.
    private List<INetworkRequest> importantRequests = new List<INetworkRequest>();

    public bool IsLoggedIn
    {
        get { return isLoggedIn; }
    }

    public static void Initialize()
    {
        if (instance == null)
        {
            GameObject go = new GameObject("NetworkManager");
            DontDestroyOnLoad(go);
            instance = go.AddComponent<NetworkManager>();
        }
        instance.Connect();
    }

    private void Connect()
    {
        if (sfs != null && sfs.IsConnected)
        {
            return;
        }
        isLoggedIn = false;
        sfs = new SmartFox();
        sfs.AddEventListener(SFSEvent.CONNECTION, OnConnection);
        sfs.AddEventListener(SFSEvent.CONNECTION_LOST, OnConnectionLost);
        sfs.AddEventListener(SFSEvent.LOGIN, OnLogin);
        sfs.AddEventListener(SFSEvent.LOGIN_ERROR, OnLoginError);
        sfs.AddEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtensionResponse);
        sfs.Connect(Host, Port);
    }

    void Update()
    {
        if (sfs != null)
        {
            sfs.ProcessEvents();
        }
        GameData._Update();
    }

    private void OnConnection(BaseEvent evt)
    {
        if ((bool)evt.Params["success"])
        {
            UserSession session = SessionManager.CurrentSession;
            if (string.IsNullOrEmpty(session.UniqueId))
            {
                // No session yet (NewLogin's auto-login): the saved account logs in, and the session keeps it.
                session = SessionManager.CreateNewUserSession();
                session.UniqueId = PlayerPrefs.GetString(Constant.SAVED_UNIQUE_ID_KEY);
                session.Token = PlayerPrefs.GetString(Constant.SAVED_TOKEN_KEY);
            }
            sfs.Send(new LoginRequest(session.UniqueId, session.Token, Zone));
        }
        else
        {
            FailAll(ErrorCode.NotConnected, "Cannot connect to " + Host);
        }
    }

    private void OnLogin(BaseEvent evt)
    {
        isLoggedIn = true;
        foreach (INetworkRequest request in requests.ToArray())
        {
            Send(request);
        }
        if (UiManager.reconAct)
        {
            UiManager.instance.HideConnectionErrorPopup();
        }
        if (syncTime == null)
        {
            syncTime = StartCoroutine(GameData.Instance.AutoSyncTime());
        }
        // The login panel fetches the user's data into a session that holds none yet (the first login of a
        // start, or after a logout); a login after a lost connection goes on with the running game.
        if (!SessionManager.CurrentSession.IsLoggedIn && NewLogin.instance != null && NewLogin.instance.gameObject.activeInHierarchy)
        {
            NewLogin.instance.FetchingData();
        }
    }

    private void OnLoginError(BaseEvent evt)
    {
        FailAll(ErrorCode.NotConnected, (string)evt.Params["errorMessage"]);
    }

    private void OnConnectionLost(BaseEvent evt)
    {
        isLoggedIn = false;
        FailAll(ErrorCode.NoConnection, (string)evt.Params["reason"]);
        if (UiManager.instance != null)
        {
            UiManager.instance.ShowConnectionErrorPopup();
        }
    }

    /// <summary>
    /// Every waiting request is told of the network error; only the important ones stay to be sent again.
    /// </summary>
    private void FailAll(ErrorCode code, string message)
    {
        INetworkRequest[] failed = requests.ToArray();
        requests.RemoveAll(request => !importantRequests.Contains(request));
        foreach (INetworkRequest request in failed)
        {
            request.OnNetworkError(code, message);
        }
    }

    private void OnExtensionResponse(BaseEvent evt)
    {
        string code = (string)evt.Params["cmd"];
        SFSObject result = (SFSObject)evt.Params["params"];

        List<INetworkRequest> targets = listeners.FindAll(listener => listener.GetRequestCode() == code);
        INetworkRequest waiting = requests.Find(request => request.GetRequestCode() == code);
        if (waiting != null)
        {
            importantRequests.Remove(waiting);
            targets.Insert(0, waiting);
        }

        foreach (INetworkRequest target in targets)
        {
            if (result.ContainsKey(ERROR_KEY))
            {
                target.OnRequestFailure(result.GetText(ERROR_KEY));
            }
            else
            {
                target.OnRequestSuccess(result);
            }
        }
    }

    public void SendRequest(INetworkRequest request)
    {
        if (!request.IsToSend())
        {
            return;
        }
        requests.Add(request);
        if (isLoggedIn)
        {
            Send(request);
        }
    }

    private void Send(INetworkRequest request)
    {
        sfs.Send(new ExtensionRequest(request.GetRequestCode(), request.GetParam()));
    }

    public void AssignImportantRequest(INetworkRequest request)
    {
        if (!importantRequests.Contains(request))
        {
            importantRequests.Add(request);
        }
    }

    public void AddRequestListener(INetworkRequest request)
    {
        listeners.Add(request);
    }

    /// <summary>
    /// Ends a request's wait for its reply; a listener stays until RemoveAllRequest.
    /// </summary>
    public void RemoveRequest(INetworkRequest request)
    {
        requests.Remove(request);
        importantRequests.Remove(request);
    }

    public void RemoveAllRequest()
    {
        requests.Clear();
        listeners.Clear();
        importantRequests.Clear();
    }

    /// <summary>
    /// Closes the connection quietly, dropping what waits for a reply, so that Initialize starts anew.
    /// </summary>
    public void CleanConnection()
    {
        if (sfs != null)
        {
            sfs.RemoveAllEventListeners();
            sfs.Disconnect();
            sfs = null;
        }
        isLoggedIn = false;
        requests.Clear();
        importantRequests.Clear();
    }

    /// <summary>
    /// Cuts the connection as a network failure would: waiting requests get their network error.
    /// </summary>
    public void KillConnection_()
    {
        if (sfs != null)
        {
            sfs.Disconnect();
        }
    }
}
