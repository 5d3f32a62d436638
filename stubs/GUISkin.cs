// Stand-in for the Unity engine, not the engine: holds the custom styles.
namespace UnityEngine
{
    public class GUISkin : Object
    {
        public GUIStyle[] customStyles;
    }
}
