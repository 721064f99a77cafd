// Stand-in for UnityEngine.UI.Text (Unity UI; not on any registry). Keeps its text; nothing is drawn.
namespace UnityEngine.UI
{
    public class Text : MaskableGraphic
    {
        string m_Text = "";

        // Unity turns a null text into an empty one.
        public virtual string text { get { return m_Text; } set { m_Text = value ?? ""; } }
    }
}
