// Stand-in for the Unity engine, not the engine: Camera.main is the Camera on the active object tagged MainCamera.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                GameObject o = GameObject.FindGameObjectWithTag("MainCamera");
                return o == null ? null : o.GetComponent<Camera>();
            }
        }
    }
}
