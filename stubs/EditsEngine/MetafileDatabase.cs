// Stand-in for the edits engine's metafile access (the engine itself can't be had here).
// A metafile (.smf) is an SQLite database holding the EE_ tables; both TaldaDor.Edits.EditsEngine
// and EditEngine_Interop read it through this class.
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;

namespace TaldaDor.Edits
{
    public class MetafileDatabase : IDisposable
    {
        private SQLiteConnection connection;

        public string FileName { get; private set; }

        /// <summary>
        /// Opens an existing metafile. A missing file, or one without the EE_ tables, throws.
        /// </summary>
        public static MetafileDatabase Open(string fileName)
        {
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
                throw new FileNotFoundException("Metafile not found: " + fileName);

            MetafileDatabase db = new MetafileDatabase();
            db.FileName = fileName;
            db.connection = new SQLiteConnection("Data Source=" + fileName + ";Read Only=True");
            db.connection.Open();
            try
            {
                object tables = db.Query("SELECT count(*) FROM sqlite_master WHERE type = 'table' AND name LIKE 'EE\\_%' ESCAPE '\\'").Rows[0][0];
                if (Convert.ToInt32(tables) == 0)
                    throw new InvalidDataException("Not a metafile: " + fileName);
            }
            catch
            {
                db.Dispose();
                throw;
            }
            return db;
        }

        public DataTable Query(string sql, params SQLiteParameter[] parameters)
        {
            using (SQLiteCommand cmd = new SQLiteCommand(sql, connection))
            {
                cmd.Parameters.AddRange(parameters);
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    DataTable table = new DataTable();
                    table.Load(reader);
                    return table;
                }
            }
        }

        public void Dispose()
        {
            if (connection != null)
                connection.Dispose();
            connection = null;
        }
    }
}
