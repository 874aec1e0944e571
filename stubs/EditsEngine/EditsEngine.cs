// Stand-in for TaldaDor.Edits.EditsEngine, the edits engine's managed API that
// CSharpXMLInterface uses: it opens a metafile and runs queries on it.
using System;
using System.Data;
using System.Text;

namespace TaldaDor.Edits
{
    public class EditsEngine
    {
        private MetafileDatabase metafile;

        /// <summary>
        /// Opens the metafile; returns 0 on success, else 1 with the reason in message.
        /// </summary>
        public int Initialize(string metafileName, ref int fileType, StringBuilder message)
        {
            if (metafile != null)
                metafile.Dispose();
            metafile = null;
            message.Clear();
            try
            {
                metafile = MetafileDatabase.Open(metafileName);
                return 0;
            }
            catch (Exception e)
            {
                message.Append(e.Message);
                return 1;
            }
        }

        public DataTable GetCursorData(string sql)
        {
            if (metafile == null)
                throw new InvalidOperationException("No metafile is open");
            return metafile.Query(sql);
        }
    }
}
