// Stand-in for the Unity engine, not the engine: a load is done by the host's next frame, which builds that scene in place of the current one.
namespace UnityEngine.SceneManagement
{
    public class SceneManager
    {
        internal static int pending = -1, active;

        public static void LoadSceneAsync(int sceneBuildIndex)
        {
            Host.print("SceneManager.LoadSceneAsync " + sceneBuildIndex);
            pending = sceneBuildIndex;
        }

        public static Scene GetActiveScene()
        {
            return new Scene { buildIndex = active };
        }
    }
}
