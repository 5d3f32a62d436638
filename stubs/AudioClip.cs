// Stand-in for the Unity engine, not the engine: a named clip with no sound.
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }
}
