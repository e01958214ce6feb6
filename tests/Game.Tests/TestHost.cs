using System;
using System.IO;
using System.Reflection;
using Server;
using UnityEngine;
using Xunit;

// The engine stand-in, the game's singletons and the game-server stand-in are process-wide.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Gives each test a fresh engine, an empty PlayerPrefs folder and its own game-server replies folder;
/// the game data loaded during a test is forgotten after it.
/// </summary>
public abstract class TestHost : IDisposable
{
    protected readonly string Replies;

    protected TestHost()
    {
        HostLoop.Reset();
        string root = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
        HostLoop.PersistentDataPath = Path.Combine(root, "prefs");
        Replies = Path.Combine(root, "replies");
        Directory.CreateDirectory(Replies);
        GameServer.RepliesFolder = Replies;
    }

    protected void Reply(string code, string json)
    {
        File.WriteAllText(Path.Combine(Replies, code + ".json"), json);
    }

    protected static string Quote(string json)
    {
        return Newtonsoft.Json.JsonConvert.ToString(json);
    }

    /// <summary>
    /// Starts the network and waits until it has logged in.
    /// </summary>
    protected static void LogIn()
    {
        NetworkManager.Initialize();
        Assert.True(HostLoop.RunUntil(() => NetworkManager.Instance.IsLoggedIn, 10));
    }

    /// <summary>
    /// Sets a field as the scene would (inspector fields are private).
    /// </summary>
    protected static void Set(object target, string field, object value)
    {
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
    }

    /// <summary>
    /// The next GameData.Instance loads the tables again.
    /// </summary>
    protected static void ForgetGameData()
    {
        typeof(GameData).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
    }

    public void Dispose()
    {
        ForgetGameData();
        if (NetworkManager.instance != null)
        {
            NetworkManager.instance.CleanConnection();
        }
        HostLoop.Reset();
    }
}
