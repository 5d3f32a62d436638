// Stand-in for the Unity engine, not the engine: a screen of 1280 x 800 unless the host sets another.
namespace UnityEngine
{
    public class Screen
    {
        public static int width = 1280, height = 800;
        public static int sleepTimeout;
        public static ScreenOrientation orientation;
    }
}
