// Stand-in for the Unity engine, not the engine: the sleep settings.
namespace UnityEngine
{
    public class SleepTimeout
    {
        public const int NeverSleep = -1;
    }
}
