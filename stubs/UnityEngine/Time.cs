// Stand-in for Unity's UnityEngine.Time (the host engine is not rebuilt): HostLoop.RunFrame sets
// deltaTime (HostLoop.FrameSeconds * timeScale) and advances time by it.
namespace UnityEngine
{
    public class Time
    {
        public static float deltaTime { get; internal set; } = 1f / 60f;

        public static float time { get; internal set; }

        public static float timeScale { get; set; } = 1f;
    }
}
