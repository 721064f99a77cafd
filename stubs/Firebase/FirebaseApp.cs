// Stand-in for Firebase.FirebaseApp (Firebase Unity SDK; not on any registry): the default app, holding the
// database URL the editor extension sets. Nothing here talks to a server.
namespace Firebase
{
    public sealed class FirebaseApp
    {
        static readonly FirebaseApp s_Default = new FirebaseApp();

        public static FirebaseApp DefaultInstance => s_Default;

        internal string DatabaseUrl;
    }

    public class FirebaseException : System.Exception
    {
        public FirebaseException(int errorCode, string message) : base(message) { ErrorCode = errorCode; }

        public int ErrorCode { get; private set; }
    }
}
