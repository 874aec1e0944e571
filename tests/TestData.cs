using System;
using System.Data.SQLite;
using System.IO;

namespace Tests
{
    /// <summary>
    /// The sample files of tests/data, copied beside the tests, and the sample metafile made from
    /// its SQL.
    /// </summary>
    static class TestData
    {
        public static readonly string Dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
        public static string Dictionary { get { return Path.Combine(Dir, "dictionary.xml"); } }
        public static string UserDictionary { get { return Path.Combine(Dir, "user-dictionary.xml"); } }
        public static string FlatFile { get { return Path.Combine(Dir, "sample.txt"); } }
        public static string XmlFile { get { return Path.Combine(Dir, "sample.xml"); } }

        /// <summary>
        /// The sample metafile in SMF beside the tests, where XMLInterface looks for it.
        /// </summary>
        public static string Metafile
        {
            get
            {
                string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SMF", "sample.smf");
                if (!File.Exists(file))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(file));
                    using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + file))
                    {
                        conn.Open();
                        using (SQLiteCommand cmd = new SQLiteCommand(File.ReadAllText(Path.Combine(Dir, "metafile.sql")), conn))
                            cmd.ExecuteNonQuery();
                    }
                }
                return file;
            }
        }

        public static string TempFile(string extension)
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
        }
    }
}
