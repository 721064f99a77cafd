// Stand-in for UnityEngine.Networking.UnityWebRequest (Unity engine; not on any registry). GET requests are
// answered in-process by WebReplacement (no internet); the operation is done when the next frame checks it.
namespace UnityEngine.Networking
{
    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        public UnityWebRequest webRequest { get; internal set; }
    }

    public class UnityWebRequest
    {
        readonly string m_Url;
        UnityWebRequest(string url) { m_Url = url; }

        public static UnityWebRequest Get(string uri) => new UnityWebRequest(uri);

        public string error { get; private set; }
        public bool isDone { get; private set; }
        public bool isNetworkError { get; private set; }

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            var answer = WebReplacement.Get(m_Url);
            error = answer.error;
            isNetworkError = answer.error != null;
            isDone = true;
            var op = new UnityWebRequestAsyncOperation { webRequest = this };
            op.Complete();
            return op;
        }
    }
}
