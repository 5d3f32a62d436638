// Stand-in for the Unity engine, not the engine: a named texture with no pixels.
namespace UnityEngine
{
    public class Texture2D : Object
    {
    }
}
