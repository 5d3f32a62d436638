// Stand-in for the Unity engine, not the engine: a rotation, which nothing applies.
namespace UnityEngine
{
    public struct Quaternion
    {
        public static Quaternion identity { get { return new Quaternion(); } }
    }
}
