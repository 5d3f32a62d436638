// Stand-in for the Unity engine, not the engine: draws nothing.
namespace UnityEngine
{
    public class SpriteRenderer : Component
    {
    }
}
