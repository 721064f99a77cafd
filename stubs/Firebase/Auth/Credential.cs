// Plain sign-in stand-in for Firebase.Auth.Credential and FacebookAuthProvider (Firebase Authentication, a server
// that can't be had here): a Facebook credential is valid when its token is the Facebook stand-in's current one,
// and then carries that Facebook user's name.
namespace Firebase.Auth
{
    public class Credential
    {
        readonly string m_AccessToken;

        internal Credential(string accessToken) { m_AccessToken = accessToken; }

        internal bool Verify(out string displayName) => Facebook.Unity.FB.VerifyToken(m_AccessToken, out displayName);
    }

    public static class FacebookAuthProvider
    {
        public static Credential GetCredential(string accessToken) => new Credential(accessToken);
    }
}
