// Stand-in for the Unity engine, not the engine: a UI text.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Text : UIBehaviour
    {
        public string text = "";
    }
}
