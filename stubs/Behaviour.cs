// Stand-in for the Unity engine, not the engine: a component with a lifecycle, kept by the host's frames.
namespace UnityEngine
{
    public class Behaviour : Component
    {
        internal bool awoken, enabled_state, started;
    }
}
