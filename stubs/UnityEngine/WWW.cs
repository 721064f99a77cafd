// Stand-in for UnityEngine.WWW (Unity engine; not on any registry). Requests are answered in-process by
// WebReplacement (no internet); the answer is there when the next frame checks it.
using System;
using System.Text;

namespace UnityEngine
{
    public class WWW : CustomYieldInstruction
    {
        readonly WebReplacement.Answer m_Answer;

        public WWW(string url) { m_Answer = WebReplacement.Get(url); }

        public override bool keepWaiting => false;
        public string error => m_Answer.error;
        public string text => m_Answer.body == null ? "" : Encoding.UTF8.GetString(m_Answer.body);

        // Unity replaces the texture's size and format with the downloaded image's
        public void LoadImageIntoTexture(Texture2D texture)
        {
            if (texture == null) return;
            if (!texture.LoadImage(m_Answer.body ?? Array.Empty<byte>())) Debug.LogError("WWW.LoadImageIntoTexture: the data is not a PNG or JPEG image");
        }
    }
}
