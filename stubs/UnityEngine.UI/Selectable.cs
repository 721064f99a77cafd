// Stand-in for UnityEngine.UI.Selectable (Unity UI; not on any registry).
namespace UnityEngine.UI
{
    public class Selectable : MonoBehaviour
    {
        public bool interactable = true;

        // As in Unity: a control reacts only while active, enabled and interactable.
        public bool IsInteractable() { return interactable; }
        protected bool CanReact() { return isActiveAndEnabled && IsInteractable(); }
    }
}
