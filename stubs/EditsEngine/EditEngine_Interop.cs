// Stand-in for the native edits engine that geplus5 calls (the engine itself can't be had here).
// Each entry point keeps the native calling pattern: int return codes (0 = success), ids for open
// metafiles, named cursors over SQL queries, and ANSI text copied into caller buffers.
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.InteropServices;
using TaldaDor.Edits;

namespace geplus5
{
    public static partial class EditEngine_Interop
    {
        public const int Success = 0;
        public const int ErrorNoMetafile = 1;
        public const int ErrorNoCursor = 2;
        public const int ErrorNoColumn = 3;
        public const int ErrorNoRow = 4;
        public const int ErrorQuery = 5;
        public const int ErrorOpen = 6;

        private class Cursor
        {
            public DataTable table;
            public int row;
        }

        private class OpenMetafile
        {
            public MetafileDatabase db;
            public Dictionary<string, Cursor> cursors = new Dictionary<string, Cursor>();
        }

        private static readonly Dictionary<int, OpenMetafile> metafiles = new Dictionary<int, OpenMetafile>();
        private static int nextMetafileID = 1;

        private static OpenMetafile GetMetafile(int metafileID)
        {
            lock (metafiles)
            {
                OpenMetafile m;
                metafiles.TryGetValue(metafileID, out m);
                return m;
            }
        }

        public static int Edit_OpenMetafile(string fileName, ref int metafileID)
        {
            try
            {
                OpenMetafile m = new OpenMetafile();
                m.db = MetafileDatabase.Open(fileName);
                lock (metafiles)
                {
                    metafileID = nextMetafileID++;
                    metafiles.Add(metafileID, m);
                }
                return Success;
            }
            catch (Exception)
            {
                return ErrorOpen;
            }
        }

        public static int Edit_CloseMetafile(int metafileID)
        {
            OpenMetafile m = GetMetafile(metafileID);
            if (m == null)
                return ErrorNoMetafile;
            lock (metafiles)
                metafiles.Remove(metafileID);
            m.db.Dispose();
            return Success;
        }

        // The metafile is opened read-only, so a transaction only has to name an open metafile.
        public static int Ew_BeginTrans(int metafileID)
        {
            return GetMetafile(metafileID) == null ? ErrorNoMetafile : Success;
        }

        public static int Ew_CommitTrans(int metafileID)
        {
            return GetMetafile(metafileID) == null ? ErrorNoMetafile : Success;
        }

        public static int Edit_OpenCursor(int metafileID, string cursorName, string sql)
        {
            OpenMetafile m = GetMetafile(metafileID);
            if (m == null)
                return ErrorNoMetafile;
            try
            {
                Cursor c = new Cursor();
                c.table = m.db.Query(sql);
                m.cursors[cursorName] = c;
                return Success;
            }
            catch (Exception)
            {
                m.cursors.Remove(cursorName);
                return ErrorQuery;
            }
        }

        private static int GetCursor(int metafileID, string cursorName, out Cursor cursor)
        {
            cursor = null;
            OpenMetafile m = GetMetafile(metafileID);
            if (m == null)
                return ErrorNoMetafile;
            if (!m.cursors.TryGetValue(cursorName, out cursor))
                return ErrorNoCursor;
            return Success;
        }

        // The current row's value of a column, or an error code.
        private static int GetValue(int metafileID, string cursorName, string columnName, out string value)
        {
            value = null;
            Cursor c;
            int res = GetCursor(metafileID, cursorName, out c);
            if (res != Success)
                return res;
            if (!c.table.Columns.Contains(columnName))
                return ErrorNoColumn;
            if (c.row >= c.table.Rows.Count)
                return ErrorNoRow;
            value = Convert.ToString(c.table.Rows[c.row][columnName]);
            return Success;
        }

        public static int Edit_CursorRowCount(int metafileID, string cursorName, ref int rowCount)
        {
            Cursor c;
            int res = GetCursor(metafileID, cursorName, out c);
            if (res == Success)
                rowCount = c.table.Rows.Count;
            return res;
        }

        /// <summary>
        /// Copies the value as ANSI text with a NUL into buffer, at most bufferSize - 1 characters.
        /// </summary>
        public static int Edit_GetCursorDataByName(int metafileID, string cursorName, string columnName, IntPtr buffer, int bufferSize)
        {
            string value;
            int res = GetValue(metafileID, cursorName, columnName, out value);
            if (res != Success)
                return res;
            if (bufferSize <= 0)
                return ErrorNoColumn;
            if (value.Length > bufferSize - 1)
                value = value.Substring(0, bufferSize - 1);
            byte[] bytes = System.Text.Encoding.Default.GetBytes(value);
            int length = Math.Min(bytes.Length, bufferSize - 1);
            Marshal.Copy(bytes, 0, buffer, length);
            Marshal.WriteByte(buffer, length, 0);
            return Success;
        }

        public static int Edit_GetCursorIntByName(int metafileID, string cursorName, string columnName, ref int value)
        {
            string text;
            int res = GetValue(metafileID, cursorName, columnName, out text);
            if (res != Success)
                return res;
            int parsed;
            if (!int.TryParse(text, out parsed))
                return ErrorNoColumn;
            value = parsed;
            return Success;
        }

        /// <summary>
        /// The size of the current row's value in a 1-based column: its length plus the NUL.
        /// </summary>
        public static int Edit_GetCursorDataSizeByNumber(int metafileID, string cursorName, int columnNumber, ref int size)
        {
            Cursor c;
            int res = GetCursor(metafileID, cursorName, out c);
            if (res != Success)
                return res;
            if (columnNumber < 1 || columnNumber > c.table.Columns.Count)
                return ErrorNoColumn;
            if (c.row >= c.table.Rows.Count)
                return ErrorNoRow;
            size = Convert.ToString(c.table.Rows[c.row][columnNumber - 1]).Length + 1;
            return Success;
        }

        public static int Edit_CursorNext(int metafileID, string cursorName)
        {
            Cursor c;
            int res = GetCursor(metafileID, cursorName, out c);
            if (res != Success)
                return res;
            if (c.row >= c.table.Rows.Count)
                return ErrorNoRow;
            c.row++;
            return Success;
        }

        public static int Edit_CloseCursor(int metafileID, string cursorName)
        {
            OpenMetafile m = GetMetafile(metafileID);
            if (m == null)
                return ErrorNoMetafile;
            return m.cursors.Remove(cursorName) ? Success : ErrorNoCursor;
        }
    }
}
