// Plain sign-in stand-in for Firebase.Auth.FirebaseAuth (Firebase Authentication, a server that can't be had here):
// anonymous and Facebook sign-in succeed with a local user id that stays the same for a data folder. The id and
// who is signed in are kept in firebase-auth.json under Application.persistentDataPath (the SDK also keeps the
// signed-in user between runs); the file is read again when it or the folder changed.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text.Json;
using System.Threading.Tasks;

namespace Firebase.Auth
{
    public sealed class FirebaseAuth
    {
        static readonly FirebaseAuth s_Default = new FirebaseAuth();
        readonly LocalFile m_File = new LocalFile("firebase-auth.json");
        bool m_Loaded;
        string m_Uid;
        FirebaseUser m_User;

        public static FirebaseAuth DefaultInstance
        {
            get
            {
                s_Default.Refresh();
                return s_Default;
            }
        }

        public FirebaseUser CurrentUser
        {
            get
            {
                Refresh();
                return m_User;
            }
        }

        public Task<FirebaseUser> SignInAnonymouslyAsync()
        {
            Refresh();
            if (m_User == null || !m_User.IsAnonymous) m_User = new FirebaseUser(this, m_Uid, true, "");
            Save();
            return Task.FromResult(m_User);
        }

        public Task<FirebaseUser> SignInWithCredentialAsync(Credential credential)
        {
            Refresh();
            string name;
            if (!credential.Verify(out name))
                return Task.FromException<FirebaseUser>(new FirebaseException(1, "The supplied auth credential is malformed or has expired."));
            if (m_User == null || m_User.IsAnonymous || m_User.DisplayName != name) m_User = new FirebaseUser(this, m_Uid, false, name);
            Save();
            return Task.FromResult(m_User);
        }

        void Refresh()
        {
            if (m_Loaded && !m_File.Changed()) return;
            m_Loaded = true;
            m_User = null;
            m_Uid = null;
            string text = m_File.Read();
            if (!string.IsNullOrWhiteSpace(text))
            {
                using (JsonDocument doc = JsonDocument.Parse(text))
                {
                    JsonElement root = doc.RootElement;
                    m_Uid = root.GetProperty("uid").GetString();
                    if (root.GetProperty("signedIn").GetBoolean())
                        m_User = new FirebaseUser(this, m_Uid, root.GetProperty("isAnonymous").GetBoolean(), root.GetProperty("displayName").GetString());
                }
            }
            if (m_Uid == null)
            {
                m_Uid = NewUid();
                Save();
            }
        }

        internal void Save()
        {
            var state = new Dictionary<string, object>
            {
                { "uid", m_Uid },
                { "signedIn", m_User != null },
                { "isAnonymous", m_User != null && m_User.IsAnonymous },
                { "displayName", m_User != null ? m_User.DisplayName : "" }
            };
            m_File.Write(JsonSerializer.Serialize(state));
        }

        // 28 letters and digits, the form of a Firebase user id
        static string NewUid()
        {
            const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
            char[] id = new char[28];
            for (int i = 0; i < id.Length; i++) id[i] = chars[RandomNumberGenerator.GetInt32(chars.Length)];
            return new string(id);
        }
    }
}
