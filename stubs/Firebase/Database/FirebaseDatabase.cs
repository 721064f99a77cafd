// Replacement for Firebase.Database.FirebaseDatabase (Firebase Realtime Database, a server that can't be had here):
// hands out references into the local JSON tree kept by DatabaseStore.
namespace Firebase.Database
{
    public sealed class FirebaseDatabase
    {
        static readonly FirebaseDatabase s_Default = new FirebaseDatabase();

        public static FirebaseDatabase DefaultInstance => s_Default;


        public DatabaseReference GetReference(string path) => new DatabaseReference(DatabaseStore.Split(path));
    }
}
