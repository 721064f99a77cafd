// Plain sign-in stand-in for Firebase.Auth.FirebaseUser (Firebase Authentication, a server that can't be had
// here): the local user; linking a Facebook credential turns the anonymous user into a Facebook user with the
// same id.
using System.Threading.Tasks;

namespace Firebase.Auth
{
    public sealed class FirebaseUser
    {
        readonly FirebaseAuth m_Auth;

        internal FirebaseUser(FirebaseAuth auth, string userId, bool isAnonymous, string displayName)
        {
            m_Auth = auth;
            UserId = userId;
            IsAnonymous = isAnonymous;
            DisplayName = displayName ?? "";
        }

        public string UserId { get; private set; }

        public string DisplayName { get; private set; }

        public bool IsAnonymous { get; private set; }

        public Task<FirebaseUser> LinkWithCredentialAsync(Credential credential)
        {
            string name;
            if (!IsAnonymous)
                return Task.FromException<FirebaseUser>(new FirebaseException(2, "User has already been linked to the given provider."));
            if (!credential.Verify(out name))
                return Task.FromException<FirebaseUser>(new FirebaseException(1, "The supplied auth credential is malformed or has expired."));
            IsAnonymous = false;
            DisplayName = name;
            m_Auth.Save();
            return Task.FromResult(this);
        }
    }
}
