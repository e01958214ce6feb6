// Stand-in for Unity's UnityEngine.SceneManagement.SceneManager (the host engine is not rebuilt):
// scenes are not written, so LoadScene only records the request in HostLoop.SceneLoads and loads
// nothing. A Scene only tells whether an object lies in the loaded scene.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        private readonly bool valid;

        internal Scene(bool valid)
        {
            this.valid = valid;
        }

        public bool IsValid()
        {
            return valid;
        }
    }

    public class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex)
        {
            HostLoop.SceneLoads.Add(sceneBuildIndex);
        }
    }
}
