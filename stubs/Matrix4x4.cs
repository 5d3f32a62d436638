// Stand-in for the Unity engine, not the engine: only translation and scale; rotation is left out.
namespace UnityEngine
{
    public struct Matrix4x4
    {
        public float m00, m11, m03, m13;

        public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
        {
            return new Matrix4x4 { m00 = s.x, m11 = s.y, m03 = pos.x, m13 = pos.y };
        }
    }
}
