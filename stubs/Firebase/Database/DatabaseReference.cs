// Replacement for Firebase.Database.DatabaseReference (Firebase Realtime Database, a server that can't be had here):
// a path into the local JSON tree. Child("") adds no segment, "a/b" adds two. Writes apply at once (as the SDK's
// local cache does) and return completed Tasks: SetValueAsync replaces, UpdateChildrenAsync sets each given
// child (keys may be paths), a null value removes.
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Firebase.Database
{
    public sealed class DatabaseReference : Query
    {
        internal DatabaseReference(string[] path) : base(path) { }

        public string Key => m_Path.Length == 0 ? null : m_Path[m_Path.Length - 1];

        public DatabaseReference Child(string pathString)
        {
            string[] sub = DatabaseStore.Split(pathString);
            string[] full = new string[m_Path.Length + sub.Length];
            m_Path.CopyTo(full, 0);
            sub.CopyTo(full, m_Path.Length);
            return new DatabaseReference(full);
        }

        public Task SetValueAsync(object value)
        {
            DatabaseStore.Set(m_Path, value);
            return Task.CompletedTask;
        }

        public Task UpdateChildrenAsync(IDictionary<string, object> update)
        {
            DatabaseStore.Update(m_Path, update);
            return Task.CompletedTask;
        }

        public Task RemoveValueAsync()
        {
            DatabaseStore.Set(m_Path, null);
            return Task.CompletedTask;
        }
    }
}
