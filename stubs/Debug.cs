// Stand-in for the Unity engine, not the engine: Log prints.
namespace UnityEngine
{
    public class Debug
    {
        public static void Log(object message)
        {
            Host.print(message.ToString());
        }
    }
}
