// Stand-in for Firebase.Unity.Editor.FirebaseEditorExtensions (Firebase Unity SDK; not on any registry): remembers
// the database URL on the app; the database replacement is local, so the URL only names it.
namespace Firebase.Unity.Editor
{
    public static class FirebaseEditorExtensions
    {
        public static void SetEditorDatabaseUrl(this FirebaseApp app, string databaseUrl)
        {
            app.DatabaseUrl = databaseUrl;
        }
    }
}
