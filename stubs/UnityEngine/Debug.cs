// Stand-in for Unity's UnityEngine.Debug and UnityEngine.ILogger (the host engine is not rebuilt):
// messages go to the console (errors to standard error) unless Debug.unityLogger.logEnabled is
// false.
using System;

namespace UnityEngine
{
    public interface ILogger
    {
        bool logEnabled { get; set; }
    }

    public class Debug
    {
        private sealed class ConsoleLogger : ILogger
        {
            public bool logEnabled { get; set; } = true;
        }

        private static readonly ILogger logger = new ConsoleLogger();

        public static ILogger unityLogger
        {
            get { return logger; }
        }

        public static void Log(object message)
        {
            if (logger.logEnabled)
            {
                Console.WriteLine(message);
            }
        }

        public static void LogError(object message)
        {
            if (logger.logEnabled)
            {
                Console.Error.WriteLine(message);
            }
        }
    }
}
