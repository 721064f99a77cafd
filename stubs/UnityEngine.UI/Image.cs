// Stand-in for UnityEngine.UI.Image (Unity UI; not on any registry). Keeps its sprite, fill and colour; nothing is drawn.
namespace UnityEngine.UI
{
    public class Image : MaskableGraphic
    {
        public Sprite sprite;
        float m_FillAmount = 1f;

        // Unity clamps the fill to 0..1.
        public float fillAmount { get { return m_FillAmount; } set { m_FillAmount = Mathf.Clamp01(value); } }
    }
}
