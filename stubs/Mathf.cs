// Stand-in for the Unity engine, not the engine: maths helpers.
namespace UnityEngine
{
    public class Mathf
    {
        public static float Clamp(float value, float min, float max)
        {
            return value < min ? min : value > max ? max : value;
        }
    }
}
