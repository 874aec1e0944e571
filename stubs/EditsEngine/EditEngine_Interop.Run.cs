// Stand-in for the native edits engine's run entry points (GenEDITS_RunEdits, GenEDITS_StopRun,
// Edit_RunEdit); see EditEngine_Interop.cs. It does not interpret EditLogic: an edit fails on a
// record when a field that the edit references is blank there, at the layout's columns.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using TaldaDor.Edits;

namespace geplus5
{
    public static partial class EditEngine_Interop
    {
        public const int ErrorNoLayout = 7;
        public const int ErrorNoDataFile = 8;
        public const int ErrorNoEdit = 9;

        // The engine's own view of the caller's GenEDITSDll_EditOption (same sequential layout).
        [StructLayout(LayoutKind.Sequential)]
        private struct EditOptionIn
        {
            [MarshalAs(UnmanagedType.LPStr)] public string editSetTag;
            [MarshalAs(UnmanagedType.LPStr)] public string editTag;
            public int suppressEdit;
            public int skipIfEmpty;
            public int skipIfFailed;
            public int noSkipsOverride;
        }

        // The engine's own view of the caller's GenEDITSDll_ReportOption (same sequential layout).
        [StructLayout(LayoutKind.Sequential)]
        private struct ReportOptionIn
        {
            [MarshalAs(UnmanagedType.LPStr)] public string reportFileName;
            [MarshalAs(UnmanagedType.LPStr)] public string summaryFileName;
            [MarshalAs(UnmanagedType.LPStr)] public string title;
            [MarshalAs(UnmanagedType.LPStr)] public string subtitle;
            public int reportFormat;
            public int reportStyle;
            public int linesPerPage;
            public int startRecord;
            public int endRecord;
            public bool omitZeroCountsFromSummary;
        }

        private class LayoutField
        {
            public string name;
            public int start;
            public int length;
        }

        private class RunEdit
        {
            public string setTag, tag, name, message;
            public List<int> fieldNumbers = new List<int>();
            public int failures;
        }

        private class ErrorRecord
        {
            public int number;
            public string line;
            public List<RunEdit> failed = new List<RunEdit>();
        }

        private static readonly HashSet<int> stopRequests = new HashSet<int>();

        // Passes a caller's struct through unmanaged memory and reads it back as the engine's struct.
        private static TOut ToNative<TIn, TOut>(TIn value) where TIn : struct where TOut : struct
        {
            IntPtr p = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(TIn)));
            try
            {
                Marshal.StructureToPtr(value, p, false);
                TOut result = Marshal.PtrToStructure<TOut>(p);
                Marshal.DestroyStructure<TIn>(p);
                return result;
            }
            finally
            {
                Marshal.FreeHGlobal(p);
            }
        }

        // The layout's fields by field number, or null for an unknown layout tag.
        private static Dictionary<int, LayoutField> LoadLayout(MetafileDatabase db, string layoutTag)
        {
            if (db.Query("SELECT PKey FROM EE_Layouts WHERE LayoutTag = @tag", new SQLiteParameter("@tag", layoutTag)).Rows.Count == 0)
                return null;
            Dictionary<int, LayoutField> fields = new Dictionary<int, LayoutField>();
            DataTable rows = db.Query("SELECT f.FieldNumber, f.FieldName, p.StartPos, f.FieldLength FROM EE_Layouts l " +
                "JOIN EE_LayoutFieldsPivot p ON p.LayoutPKey = l.PKey JOIN EE_Fields f ON f.PKey = p.FieldPKey WHERE l.LayoutTag = @tag",
                new SQLiteParameter("@tag", layoutTag));
            foreach (DataRow r in rows.Rows)
                fields[Convert.ToInt32(r[0])] = new LayoutField { name = Convert.ToString(r[1]), start = Convert.ToInt32(r[2]), length = Convert.ToInt32(r[3]) };
            return fields;
        }

        // The edits that the query (EE_Edits e, filtered by @value) finds, with their messages and fields.
        private static List<RunEdit> LoadEdits(MetafileDatabase db, string joinsAndWhere, string setTag, string value)
        {
            List<RunEdit> edits = new List<RunEdit>();
            DataTable rows = db.Query("SELECT e.PKey, e.EditTag, e.EditName, m.Message FROM EE_Edits e " +
                "LEFT JOIN EE_Messages m ON m.PKey = e.MessagePKey " + joinsAndWhere, new SQLiteParameter("@value", value));
            foreach (DataRow r in rows.Rows)
            {
                RunEdit e = new RunEdit { setTag = setTag, tag = Convert.ToString(r[1]), name = Convert.ToString(r[2]), message = Convert.ToString(r[3]) };
                DataTable fields = db.Query("SELECT f.FieldNumber FROM EE_EditFieldsPivot p JOIN EE_Fields f ON f.PKey = p.FieldPKey " +
                    "WHERE p.EditPKey = @edit ORDER BY p.FieldOrder", new SQLiteParameter("@edit", r[0]));
                foreach (DataRow f in fields.Rows)
                    e.fieldNumbers.Add(Convert.ToInt32(f[0]));
                edits.Add(e);
            }
            return edits;
        }

        // The field's text in the record; a field outside the layout or past the line's end is blank.
        private static string FieldValue(Dictionary<int, LayoutField> layout, string line, int fieldNumber)
        {
            LayoutField f;
            if (!layout.TryGetValue(fieldNumber, out f) || f.start > line.Length)
                return "";
            return line.Substring(f.start - 1, Math.Min(f.length, line.Length - f.start + 1));
        }

        private static bool IsBlank(Dictionary<int, LayoutField> layout, string line, int fieldNumber)
        {
            return FieldValue(layout, line, fieldNumber).Trim().Length == 0;
        }

        private static bool Fails(RunEdit e, Dictionary<int, LayoutField> layout, string line)
        {
            return e.fieldNumbers.Any(n => IsBlank(layout, line, n));
        }

        /// <summary>
        /// Runs the edits of the given edit sets over a flat data file and writes the report.
        /// TEditOption and TReportOption are the caller's sequential structs (GenEDITSDll_EditOption,
        /// GenEDITSDll_ReportOption); they are marshalled as the native engine would read them.
        /// callback is the caller's GenEDITS_RunEditsCallback, called after every record.
        /// </summary>
        public static int GenEDITS_RunEdits<TEditOption, TReportOption>(int metafileID, string layoutTag, string dataFileName,
            string[] editSetTags, TEditOption[] editOptions, ref TReportOption reportOption,
            int startRecord, int endRecord, int detailedErrorLimit, int reportCountsOnly, int suppressWarnings,
            int[] identifierFieldNumbers, int[] sortFieldNumbers, Delegate callback, IntPtr owner)
            where TEditOption : struct
            where TReportOption : struct
        {
            OpenMetafile m = GetMetafile(metafileID);
            if (m == null)
                return ErrorNoMetafile;
            Dictionary<int, LayoutField> layout = LoadLayout(m.db, layoutTag);
            if (layout == null)
                return ErrorNoLayout;
            if (!File.Exists(dataFileName))
                return ErrorNoDataFile;

            ReportOptionIn report = ToNative<TReportOption, ReportOptionIn>(reportOption);
            Dictionary<string, EditOptionIn> options = new Dictionary<string, EditOptionIn>();
            foreach (TEditOption option in editOptions)
            {
                EditOptionIn o = ToNative<TEditOption, EditOptionIn>(option);
                options[o.editSetTag + "\n" + o.editTag] = o;
            }
            List<RunEdit> edits = new List<RunEdit>();
            foreach (string setTag in editSetTags)
                edits.AddRange(LoadEdits(m.db, "JOIN EE_EditSetEditsPivot p ON p.EditPKey = e.PKey JOIN EE_EditSets s ON s.PKey = p.EditSetPKey " +
                    "WHERE s.EditSetTag = @value ORDER BY e.EditTag", setTag, setTag));

            lock (stopRequests)
                stopRequests.Remove(metafileID);
            string[] lines = File.ReadAllLines(dataFileName);
            int first = Math.Max(startRecord, 1);
            int last = endRecord <= 0 ? lines.Length : Math.Min(endRecord, lines.Length);
            List<ErrorRecord> errorRecords = new List<ErrorRecord>();
            int edited = 0, messages = 0;
            Stopwatch clock = Stopwatch.StartNew();
            for (int number = first; number <= last; number++)
            {
                ErrorRecord record = new ErrorRecord { number = number, line = lines[number - 1] };
                foreach (RunEdit e in edits)
                {
                    EditOptionIn o;
                    options.TryGetValue(e.setTag + "\n" + e.tag, out o);
                    bool skips = o.noSkipsOverride == 0;
                    if (o.suppressEdit != 0
                        || skips && o.skipIfEmpty != 0 && e.fieldNumbers.All(n => IsBlank(layout, record.line, n))
                        || skips && o.skipIfFailed != 0 && record.failed.Count > 0)
                        continue;
                    if (Fails(e, layout, record.line))
                    {
                        e.failures++;
                        record.failed.Add(e);
                    }
                }
                edited++;
                messages += record.failed.Count;
                if (record.failed.Count > 0)
                    errorRecords.Add(record);
                double remaining = clock.Elapsed.TotalSeconds / edited * (last - number);
                callback.DynamicInvoke(owner, number, lines.Length, errorRecords.Count, messages, remaining);
                bool stop;
                lock (stopRequests)
                    stop = stopRequests.Remove(metafileID);
                if (stop)
                    break;
            }

            WriteReports(report, layout, edits, errorRecords, edited, messages, detailedErrorLimit, reportCountsOnly != 0,
                identifierFieldNumbers, sortFieldNumbers);
            return Success;
        }

        public static int GenEDITS_StopRun(int metafileID)
        {
            if (GetMetafile(metafileID) == null)
                return ErrorNoMetafile;
            lock (stopRequests)
                stopRequests.Add(metafileID);
            return Success;
        }

        /// <summary>
        /// Runs one edit on one record: failed = 1 with the edit's message (at most messageSize - 1
        /// characters), or 0 with an empty message.
        /// </summary>
        public static int Edit_RunEdit(int metafileID, string layoutTag, string editTag, string recordBuffer, ref int failed, StringBuilder message, int messageSize)
        {
            OpenMetafile m = GetMetafile(metafileID);
            if (m == null)
                return ErrorNoMetafile;
            Dictionary<int, LayoutField> layout = LoadLayout(m.db, layoutTag);
            if (layout == null)
                return ErrorNoLayout;
            List<RunEdit> edits = LoadEdits(m.db, "WHERE e.EditTag = @value", null, editTag);
            if (edits.Count == 0)
                return ErrorNoEdit;
            failed = Fails(edits[0], layout, recordBuffer) ? 1 : 0;
            message.Clear();
            if (failed == 1)
                message.Append(edits[0].message, 0, Math.Min(edits[0].message.Length, messageSize - 1));
            return Success;
        }

        // Writes the report (and the summary file when one is named). Each row is a list of cells.
        private static void WriteReports(ReportOptionIn report, Dictionary<int, LayoutField> layout, List<RunEdit> edits,
            List<ErrorRecord> errorRecords, int edited, int messages, int detailedErrorLimit, bool countsOnly,
            int[] identifierFieldNumbers, int[] sortFieldNumbers)
        {
            List<string[]> heading = new List<string[]> { new[] { report.title ?? "" }, new[] { report.subtitle ?? "" }, new string[0] };
            List<string[]> body = new List<string[]>();

            if ((report.reportStyle & 1) != 0 && !countsOnly)
            {
                List<ErrorRecord> chosen = errorRecords.Where((r, i) => (report.startRecord <= 0 || i + 1 >= report.startRecord)
                    && (report.endRecord <= 0 || i + 1 <= report.endRecord)).ToList();
                chosen.Sort((a, b) =>
                {
                    foreach (int n in sortFieldNumbers)
                    {
                        int c = string.CompareOrdinal(FieldValue(layout, a.line, n), FieldValue(layout, b.line, n));
                        if (c != 0)
                            return c;
                    }
                    return a.number.CompareTo(b.number);
                });
                int written = 0;
                foreach (ErrorRecord r in chosen)
                {
                    if (detailedErrorLimit > 0 && written >= detailedErrorLimit)
                        break;
                    body.Add(new[] { "Record " + r.number }.Concat(identifierFieldNumbers.Select(n =>
                        layout[n].name + " = " + FieldValue(layout, r.line, n).Trim())).ToArray());
                    foreach (RunEdit e in r.failed)
                    {
                        if (detailedErrorLimit > 0 && written >= detailedErrorLimit)
                            break;
                        body.Add(new[] { "", e.tag, e.name, e.message });
                        written++;
                    }
                }
            }

            List<string[]> summary = new List<string[]>
            {
                new[] { "Summary" },
                new[] { "Records edited", edited.ToString() },
                new[] { "Error records", errorRecords.Count.ToString() },
                new[] { "Error messages", messages.ToString() },
                new[] { "Edit set", "Edit tag", "Edit name", "Failures" }
            };
            foreach (RunEdit e in edits)
                if (!(report.omitZeroCountsFromSummary && e.failures == 0))
                    summary.Add(new[] { e.setTag, e.tag, e.name, e.failures.ToString() });

            bool withSummary = (report.reportStyle & 2) != 0 || countsOnly;
            bool separateSummary = !string.IsNullOrEmpty(report.summaryFileName);
            if (withSummary && !separateSummary)
            {
                if (body.Count > 0)
                    body.Add(new string[0]);
                body.AddRange(summary);
            }
            WriteRows(report.reportFileName, report, heading, body);
            if (withSummary && separateSummary)
                WriteRows(report.summaryFileName, report, heading, summary);
        }

        // Text: cells separated by two spaces, the heading repeated every linesPerPage body lines.
        // CSV: one row per line, cells quoted where needed.
        private static void WriteRows(string fileName, ReportOptionIn report, List<string[]> heading, List<string[]> body)
        {
            bool csv = report.reportFormat == 1;
            using (StreamWriter w = new StreamWriter(fileName))
            {
                Action<string[]> write = cells => w.WriteLine(csv ? string.Join(",", cells.Select(CsvCell)) : string.Join("  ", cells));
                heading.ForEach(write);
                for (int i = 0; i < body.Count; i++)
                {
                    if (!csv && report.linesPerPage > 0 && i > 0 && i % report.linesPerPage == 0)
                        heading.ForEach(write);
                    write(body[i]);
                }
            }
        }

        private static string CsvCell(string cell)
        {
            if (cell.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0)
                return cell;
            return "\"" + cell.Replace("\"", "\"\"") + "\"";
        }
    }
}
