// Stand-in for the Unity engine, not the engine: OpenURL and Quit print a line; quit is kept for the host.
namespace UnityEngine
{
    public class Application
    {
        public static bool quit;

        public static void OpenURL(string url)
        {
            Host.print("Application.OpenURL " + url);
        }

        public static void Quit()
        {
            quit = true;
            Host.print("Application.Quit");
        }
    }
}
