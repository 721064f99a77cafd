// Stand-in for TMPro.TMP_Text and TextMeshProUGUI (TextMesh Pro; not on any registry). Keeps its text; nothing is drawn.
using UnityEngine.UI;

namespace TMPro
{
    public abstract class TMP_Text : MaskableGraphic
    {
        string m_Text = "";

        public virtual string text { get { return m_Text; } set { m_Text = value ?? ""; } }
    }

    public class TextMeshProUGUI : TMP_Text { }
}
