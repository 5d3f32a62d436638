// Stand-in for the Unity engine, not the engine: the time scale, which the scripts pause with.
namespace UnityEngine
{
    public class Time
    {
        public static float timeScale = 1;
    }
}
