using System;
using System.IO;
using Server;
using UnityEngine;
using Xunit;

// The engine stand-in, the game's singletons and the game-server stand-in are process-wide.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Gives each test a fresh engine, an empty PlayerPrefs folder and its own game-server replies folder.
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

    public void Dispose()
    {
        if (NetworkManager.instance != null)
        {
            NetworkManager.instance.CleanConnection();
        }
        HostLoop.Reset();
    }
}
