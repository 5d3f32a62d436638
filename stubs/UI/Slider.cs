// Stand-in for the Unity engine, not the engine: a UI slider's value.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Slider : UIBehaviour
    {
        public float value;
    }
}
