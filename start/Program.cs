using System;
using System.IO;
using System.Reflection;
using Server;
using UnityEngine;

/// <summary>
/// The host's part, as a Unity scene would play it: points the stand-ins at their folders, puts the
/// game's request harness (TempScript) on a GameObject, runs frames until it has started and logged
/// in, then calls each TempScript command named on the command line and prints the session after it.
/// Usage: Start [--replies folder] Command...
/// </summary>
public static class Program
{
    private const int MaxFrames = 600;

    public static int Main(string[] args)
    {
        string replies = Path.Combine(AppContext.BaseDirectory, "replies");
        int first = 0;
        if (args.Length >= 2 && args[0] == "--replies")
        {
            replies = Path.GetFullPath(args[1]);
            first = 2;
        }
        GameServer.RepliesFolder = replies;
        HostLoop.ResourcesFolder = Path.Combine(AppContext.BaseDirectory, "Resources");
        HostLoop.PersistentDataPath = Path.Combine(Path.GetTempPath(), "game-start-prefs");

        GameObject host = new GameObject("TempScript");
        TempScript script = host.AddComponent<TempScript>();
        if (!HostLoop.RunUntil(() => NetworkManager.Instance != null && NetworkManager.Instance.IsLoggedIn, MaxFrames))
        {
            Console.WriteLine("Could not log in to the game server at " + NetworkManager.Host);
            return 1;
        }
        Console.WriteLine("Logged in; replies from " + replies);

        for (int k = first; k < args.Length; k++)
        {
            MethodInfo command = typeof(TempScript).GetMethod(args[k], BindingFlags.Public | BindingFlags.Instance, null, Type.EmptyTypes, null);
            if (command == null || command.DeclaringType != typeof(TempScript))
            {
                Console.WriteLine(args[k] + ": unknown command, skipped");
                continue;
            }
            int errors = HostLoop.Errors.Count;
            command.Invoke(script, null);
            HostLoop.RunFrames(3);
            for (int e = errors; e < HostLoop.Errors.Count; e++)
            {
                Console.WriteLine(args[k] + ": error: " + HostLoop.Errors[e].Message);
            }
            Console.WriteLine(args[k] + ": " + Describe(SessionManager.CurrentSession));
        }
        return 0;
    }

    private static string Describe(UserSession session)
    {
        UserModel user = session.GetUserModel();
        if (user == null)
        {
            return "no session";
        }
        return string.Format("user {0} ({1}), coins {2}, gems {3}, gacha tickets {4}, items {5}, monsters {6}",
            user.UserName, user.UserID, session.GetCoin(), session.GetGem(), session.GetGachaTicket(),
            session.GetInventory().GetCount(), session.GetMonsterBox().GetCount());
    }
}
