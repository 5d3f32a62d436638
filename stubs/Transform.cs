// Stand-in for the Unity engine, not the engine: only the parent, for activeInHierarchy.
namespace UnityEngine
{
    public class Transform : Component
    {
        public Transform parent;
    }
}
