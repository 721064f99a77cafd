// Replacement for Firebase.Database.Query (Firebase Realtime Database, a server that can't be had here): reads a
// node of the local JSON tree as a snapshot, in an already completed Task as the SDK's local cache answers.
using System.Threading.Tasks;

namespace Firebase.Database
{
    public class Query
    {
        internal readonly string[] m_Path;

        internal Query(string[] path) { m_Path = path; }

        public Task<DataSnapshot> GetValueAsync()
        {
            string key = m_Path.Length == 0 ? null : m_Path[m_Path.Length - 1];
            return Task.FromResult(new DataSnapshot(key, DatabaseStore.Get(m_Path)));
        }
    }
}
