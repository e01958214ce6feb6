using System;
using System.IO;
using System.Reflection;
using Server;
using Spine.Unity;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in, the game's singletons and the game-server stand-in are process-wide.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Gives each test a fresh engine, an empty PlayerPrefs folder, its own game-server replies folder and
/// no requests received yet; the game data loaded during a test is forgotten after it.
/// </summary>
public abstract class TestHost : IDisposable
{
    protected readonly string Replies;

    private static readonly string Host = NetworkManager.Host;

    protected TestHost()
    {
        HostLoop.Reset();
        string root = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
        HostLoop.PersistentDataPath = Path.Combine(root, "prefs");
        Replies = Path.Combine(root, "replies");
        Directory.CreateDirectory(Replies);
        GameServer.RepliesFolder = Replies;
        GameServer.Received.Clear();
    }

    protected void Reply(string code, string json)
    {
        File.WriteAllText(Path.Combine(Replies, code + ".json"), json);
    }

    // A guest with no monsters, items or quests.
    protected const string GuestSession = "{\"UNIQUE_ID\":\"guest-7\",\"u\":{\"i\":\"U7\",\"n\":\"Tester\"},\"m\":{\"List\":[]},"
        + "\"i\":{\"List\":[]},\"s\":{\"List\":[]},\"q\":\"0,0\",\"c\":\"\",\"b\":\"\",\"w\":\"\"}";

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
    /// Sets every field of type T to value, one part standing in for each.
    /// </summary>
    protected static void SetAll<T>(object target, T value)
    {
        foreach (FieldInfo field in target.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
        {
            if (field.FieldType == typeof(T))
            {
                field.SetValue(target, value);
            }
        }
    }

    /// <summary>
    /// Reads a field the scene set (inspector fields are private).
    /// </summary>
    protected static T Get<T>(object target, string field)
    {
        return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(target);
    }

    /// <summary>
    /// A UI part on its own object, as the prefab holds it.
    /// </summary>
    protected static T Part<T>(string name) where T : Component
    {
        GameObject part = new GameObject(name);
        part.AddComponent<RectTransform>();
        return part.AddComponent<T>();
    }

    /// <summary>
    /// Gives each button and text field of target its own part, as the prefab holds them.
    /// </summary>
    protected static void GiveParts(object target)
    {
        foreach (FieldInfo field in target.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
        {
            if (field.FieldType == typeof(Button))
            {
                field.SetValue(target, Part<Button>(field.Name));
            }
            else if (field.FieldType == typeof(TextMeshProUGUI))
            {
                field.SetValue(target, Part<TextMeshProUGUI>(field.Name));
            }
        }
    }

    /// <summary>
    /// The scene's audio manager, its sources and (silent) clips.
    /// </summary>
    protected static void Audio()
    {
        AudioManager audio = new GameObject("AudioManager").AddComponent<AudioManager>();
        SetAll(audio, audio.gameObject.AddComponent<AudioSource>());
        Set(audio, "uiSfxs", new AudioClip[10]);
        Set(audio, "backgroundMusic", new AudioClip[10]);
    }

    /// <summary>
    /// A loaded Spine prefab (a monster or an effect): a SpineLoader over a skeleton child.
    /// </summary>
    protected static GameObject Spine(string name)
    {
        GameObject go = new GameObject(name);
        GameObject skeleton = new GameObject("Skeleton");
        skeleton.transform.SetParent(go.transform);
        skeleton.AddComponent<MeshRenderer>();
        skeleton.AddComponent<SkeletonAnimation>().skeletonDataAsset = ScriptableObject.CreateInstance<SkeletonDataAsset>();
        go.AddComponent<SpineLoader>();
        return go;
    }

    /// <summary>
    /// The effects an earlier battle left in the container (prefabs are not part of the code): the
    /// skills, the hurt effects, each element's hurt set and every buff and status for both sides.
    /// </summary>
    protected static void PoolEffects(VisualEffectContainer effects)
    {
        foreach (string name in Enum.GetNames(typeof(Skill)))
        {
            effects.AddNewGameObject(Spine(name), "Prefabs/VFX/Skill" + name);
        }
        foreach (string name in Enum.GetNames(typeof(HurtEffect)))
        {
            effects.AddNewGameObject(Spine(name), "Prefabs/VFX/" + name);
        }
        for (int i = 1; i <= 6; i++)
        {
            foreach (string side in new[] { "player", "enemy" })
            {
                effects.AddNewGameObject(Spine("Buff"), "Prefabs/VFX/Buff_" + (BuffType)i + side);
                effects.AddNewGameObject(Spine("Debuff"), "Prefabs/VFX/Debuff_" + (StatusEffect)i + side);
            }
        }
        foreach (string element in new[] { "Wind", "Fire", "Water", "Earth", "Metal", "Plant" })
        {
            for (int i = 0; i < 4; i++)
            {
                effects.AddNewGameObject(Spine("Hurt"), "Prefabs/VFX/Hurt" + element + i);
            }
        }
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
        NetworkManager.Host = Host;
        ForgetGameData();
        if (NetworkManager.instance != null)
        {
            NetworkManager.instance.CleanConnection();
        }
        HostLoop.Reset();
    }
}
