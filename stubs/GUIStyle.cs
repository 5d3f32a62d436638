// Stand-in for the Unity engine, not the engine: a style that the GUI does not draw with.
namespace UnityEngine
{
    public class GUIStyle
    {
    }
}
