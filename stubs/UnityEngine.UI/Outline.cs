// Stand-in for UnityEngine.UI.Outline (Unity UI; not on any registry). A mesh effect; only enabled is kept.
namespace UnityEngine.UI
{
    public class Outline : MonoBehaviour { }
}
