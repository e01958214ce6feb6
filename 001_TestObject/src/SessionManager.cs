/*
 * Holds the current user session in one static field. A login session goes through a fixed setup
 * sequence, and the session can be saved to or restored from PlayerPrefs as JSON. When no session
 * is set, CurrentSession returns a fresh, unstored UserSession, so changes made to it are not
 * kept.
 */
using System;
using UnityEngine;

public class SessionManager {

    private static UserSession currentSession;

    public static UserSession CurrentSession
    {
        get
        {
            if (currentSession == null)
            {
                return new UserSession();
            } else
            {
                return currentSession;
            }
        }
    }

    /// <summary>
    /// The setup steps run in this order right after the session is stored. The monster index is
    /// loaded last, from the user model.
    /// </summary>
    public static void SetLoginSession(UserSession s)
    {
        currentSession = s;
        currentSession.LogIn();
        currentSession.CreateAchivement();
        currentSession.ReloadSessionData();
        currentSession.DeserializeStageEnter();
        currentSession.DeserializeRewardAds();
        currentSession.GetUserModel().LoadMonstersIndex();
    }

    public static void SaveSession()
    {
        String json = JsonUtility.ToJson(CurrentSession);
        PlayerPrefs.SetString("Save", json);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// A missing key gives an empty string, which leaves the current session unchanged. A restored
    /// session runs only the reload and deserialize steps, not LogIn, achievement creation or the
    /// monster index load.
    /// </summary>
    public static void LoadSession()
    {
        string json = PlayerPrefs.GetString("Save");

        if (json.Length > 0)
        {
            currentSession = JsonUtility.FromJson<UserSession>(json);
            currentSession.ReloadSessionData();
            currentSession.DeserializeStageEnter();
            currentSession.DeserializeRewardAds();
        }
    }

    public static UserSession CreateNewUserSession() {
        currentSession = new UserSession();
        return currentSession;
    }

    public static void Debugging()
    {
    }

}
