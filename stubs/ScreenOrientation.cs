// Stand-in for the Unity engine, not the engine: the screen's orientations.
namespace UnityEngine
{
    public enum ScreenOrientation
    {
        Portrait,
        LandscapeLeft
    }
}
