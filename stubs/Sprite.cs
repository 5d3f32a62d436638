// Stand-in for the Unity engine, not the engine: a named sprite with no pixels.
namespace UnityEngine
{
    public class Sprite : Object
    {
    }
}
