/*
 * Serializable holder for a game name and an app id, each with a default value.
 */
using UnityEngine;

[System.Serializable]
public class ConfigId
{
    public string gameName = "Mobile Monster";
    public string fb_app_id = "YOUR_FACEBOOK_APP_ID";
}
