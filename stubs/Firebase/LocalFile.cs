// Helper of the Firebase replacements (not Firebase API): a file under Application.persistentDataPath that the
// replacements keep their state in. Changed() tells when the folder or the file changed behind their back (another
// data folder after UnityEngine.Engine.Reset, a test deleting the folder), so the state is read again.
using System;
using System.IO;

namespace Firebase
{
    internal sealed class LocalFile
    {
        readonly string m_Name;
        string m_Path;
        DateTime m_Stamp;
        long m_Length = -1;

        internal LocalFile(string name) { m_Name = name; }

        internal string Path => System.IO.Path.Combine(UnityEngine.Application.persistentDataPath, m_Name);

        internal bool Changed()
        {
            string path = Path;
            var info = new FileInfo(path);
            return path != m_Path || (info.Exists ? info.Length : -1) != m_Length || (info.Exists ? info.LastWriteTimeUtc : default) != m_Stamp;
        }

        // the text in the file (null when there is none); what is read is taken as the known state
        internal string Read()
        {
            string path = Path;
            string text = File.Exists(path) ? File.ReadAllText(path) : null;
            Remember(path);
            return text;
        }

        internal void Write(string text)
        {
            string path = Path;
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            Remember(path);
        }

        void Remember(string path)
        {
            var info = new FileInfo(path);
            m_Path = path;
            m_Length = info.Exists ? info.Length : -1;
            m_Stamp = info.Exists ? info.LastWriteTimeUtc : default;
        }
    }
}
