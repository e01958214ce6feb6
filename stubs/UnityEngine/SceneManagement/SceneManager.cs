// Stand-in for Unity's UnityEngine.SceneManagement.SceneManager (the host engine is not rebuilt):
// scenes are not written, so LoadScene only records the request in HostLoop.SceneLoads and loads
// nothing.
namespace UnityEngine.SceneManagement
{
    public class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex)
        {
            HostLoop.SceneLoads.Add(sceneBuildIndex);
        }
    }
}
