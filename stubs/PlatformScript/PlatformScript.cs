// Stand-in for the publisher's sign-in plugin PlatformScript (a native platform SDK, not rebuilt): a
// MonoBehaviour singleton that signs in locally, with no web request.
//   doLogin(email, password, url) returns EMAIL_MUST_BE_FILLED or PASSWORD_MUST_BE_FILLED for an empty
//   email or password; otherwise it raises _LoginSuccess with { id, token } (both derived from the
//   email, the same on every sign-in) and returns "" (no error). EMAIL_WRONG and PASSWORD_NOT_MATCH are
//   never returned by the stand-in.
//   SaveEmailAndPassword / loadUsernameAndPassword keep the pair in PlayerPrefs ("" when none is saved).
//   getSystemTicks gives the device clock (DateTime.UtcNow.Ticks); execSH reports nothing.
using System;
using System.Collections;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

public class PlatformScript : MonoBehaviour
{
    public const string EMAIL_WRONG = "Email is wrong";
    public const string EMAIL_MUST_BE_FILLED = "Email must be filled";
    public const string PASSWORD_MUST_BE_FILLED = "Password must be filled";
    public const string PASSWORD_NOT_MATCH = "Password does not match";

    private const string EmailKey = "PlatformScript.email";
    private const string PasswordKey = "PlatformScript.password";

    private static PlatformScript instance;

    private string gameId;
    private bool loginShown;

    /// <summary>
    /// Raised on a successful sign-in with { unique id, token }.
    /// </summary>
    public Action<string[]> _LoginSuccess;

    /// <summary>
    /// Raised when a sign-in fails, with the reason (never by the stand-in, which signs in locally).
    /// </summary>
    public Action<string> _LoginFailed;

    /// <summary>
    /// Last speed-check reading written by the game (SH).
    /// </summary>
    public string tmp;

    /// <summary>
    /// The plugin object; one is made (new GameObject + AddComponent) on first use when none exists.
    /// </summary>
    public static PlatformScript Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameObject("PlatformScript").AddComponent<PlatformScript>();
            }
            return instance;
        }
    }

    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }

    public void Init(string gameId)
    {
        this.gameId = gameId;
    }

    public void showLogin()
    {
        loginShown = true;
    }

    public string doLogin(string email, string password, string url)
    {
        if (string.IsNullOrEmpty(email))
        {
            return EMAIL_MUST_BE_FILLED;
        }
        if (string.IsNullOrEmpty(password))
        {
            return PASSWORD_MUST_BE_FILLED;
        }

        loginShown = false;
        string key = email.Trim().ToLowerInvariant();
        string id = "U" + Hash("id:" + key).Substring(0, 16);
        string token = Hash("token:" + key);
        if (_LoginSuccess != null)
        {
            _LoginSuccess(new string[] { id, token });
        }
        return string.Empty;
    }

    public void SaveEmailAndPassword(string email, string password)
    {
        PlayerPrefs.SetString(EmailKey, email ?? string.Empty);
        PlayerPrefs.SetString(PasswordKey, password ?? string.Empty);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Returns { email, password } as last saved.
    /// </summary>
    public string[] loadUsernameAndPassword()
    {
        return new string[] { PlayerPrefs.GetString(EmailKey, string.Empty), PlayerPrefs.GetString(PasswordKey, string.Empty) };
    }

    /// <summary>
    /// The plugin would mail a reset link; the stand-in sends nothing.
    /// </summary>
    public void doForgetPassword(string email, string url)
    {
    }

    /// <summary>
    /// Coroutine that would report a clock gap of seconds to the platform; the stand-in reports nothing.
    /// </summary>
    public IEnumerator execSH(int seconds, bool isFinal)
    {
        yield break;
    }

    public long getSystemTicks()
    {
        return DateTime.UtcNow.Ticks;
    }

    private static string Hash(string text)
    {
        byte[] digest = SHA256.HashData(Encoding.UTF8.GetBytes(text));
        return Convert.ToHexString(digest).ToLowerInvariant();
    }
}
