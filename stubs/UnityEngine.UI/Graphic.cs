// Stand-in for UnityEngine.UI.Graphic and MaskableGraphic (Unity UI; not on any registry). Nothing is drawn; color is kept.
using UnityEngine;

namespace UnityEngine.UI
{
    public abstract class Graphic : MonoBehaviour
    {
        public Color color = new Color(1f, 1f, 1f, 1f);
    }

    public abstract class MaskableGraphic : Graphic { }
}
