// Stand-in for the Unity engine, not the engine: the base of the UI components.
namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour
    {
    }
}
