// Stand-in for the native edits engine's run (see EditEngine_Interop.cs). It does not interpret
// EditLogic: an edit fails on a record when a field that the edit references is blank there.
using System;
using System.Text;

namespace geplus5
{
    public static partial class EditEngine_Interop
    {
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
            throw new NotImplementedException();
        }

        public static int GenEDITS_StopRun(int metafileID)
        {
            throw new NotImplementedException();
        }

        public static int Edit_RunEdit(int metafileID, string layoutTag, string editTag, string recordBuffer, ref int failed, StringBuilder message, int messageSize)
        {
            throw new NotImplementedException();
        }
    }
}
