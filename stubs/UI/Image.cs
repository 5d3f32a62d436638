// Stand-in for the Unity engine, not the engine: a UI image's colour and sprite.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Image : UIBehaviour
    {
        public Color color = Color.white;
        public Sprite sprite;
    }
}
