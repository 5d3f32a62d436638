// Stand-in for the Unity engine, not the engine: the base of the game's scripts.
namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
    }
}
