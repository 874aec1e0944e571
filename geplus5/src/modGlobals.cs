/*
 * Declares the option, format and error enums, the sequential structs and cdecl callback delegate
 * that carry edit settings, report settings and progress counts across a native call boundary, and
 * a converter from text reports to Word. The structs are marshalled field by field, so field order
 * and types must match the native layout. WordReport.FromText reads a finished text report and
 * writes the .docx in one pass.
 */
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml;
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Diagnostics.Eventing.Reader;
using System.Data.SQLite;

namespace geplus5
{
    public enum EditOption
    {
        UseGlobalOption,
        SuppressEdit,
        SkipEmpty,
        SkipFailed,
        SkipEmptyAndFailed,
        NoSkips,
    };

    public enum ReportFormat
    {
        Text,
        CSV,
        Word

    };

    public enum ErrorType
    {
        EditEngine = 0,
        EditEngineInvalidCodeError = 1,
        ExceptionError = 2,
        FileAccessError = 3
    };

    /// <summary>
    /// Each string is marshalled as a pointer to an ANSI character buffer, and the int fields act
    /// as flags or values on the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    unsafe public struct GenEDITSDll_EditOption
    {
        [MarshalAs(UnmanagedType.LPStr)]
        public string editSetTag;
        [MarshalAs(UnmanagedType.LPStr)]
        public string editTag;
        public int    suppressEdit;
        public int    skipIfEmpty;
        public int    skipIfFailed;
        public int    noSkipsOverride;
    };

    [StructLayout(LayoutKind.Sequential)]
    unsafe public struct GenEDITSDll_ReportOption
    {
        [MarshalAs(UnmanagedType.LPStr)]
        public string reportFileName;
        [MarshalAs(UnmanagedType.LPStr)]
        public string summaryFileName;
        [MarshalAs(UnmanagedType.LPStr)]
        public string title;
        [MarshalAs(UnmanagedType.LPStr)]
        public string subtitle;
        public int reportFormat;
        public int reportStyle;
        public int linesPerPage;
        public int startRecord;
        public int endRecord;
        /// <summary>
        /// With no MarshalAs attribute, a bool in a marshalled struct defaults to a 4-byte Win32
        /// BOOL, not a 1-byte value.
        /// </summary>
        public bool omitZeroCountsFromSummary;
    };

    /// <summary>
    /// The delegate instance must stay referenced on the managed side for as long as native code
    /// may call it, or the collector can free it.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public unsafe delegate void GenEDITS_RunEditsCallback(IntPtr owner,
                                                   int   record_number,
                                                   int   num_records_in_file,
                                                   int   total_error_records,
                                                   int   total_error_messages,
                                                   double timeRemaining);

    /// <summary>
    /// Word reports: the engine writes a text report, and each of its lines becomes a paragraph of
    /// a .docx in a fixed-width font, so that its columns stay aligned.
    /// </summary>
    public static class WordReport
    {
        public static void FromText(string textFileName, string docxFileName)
        {
            using (WordprocessingDocument doc = WordprocessingDocument.Create(docxFileName, WordprocessingDocumentType.Document))
            {
                Body body = new Body();
                foreach (string line in File.ReadAllLines(textFileName))
                {
                    // A fresh RunProperties is built for each line because an OpenXml element can
                    // have only one parent, and reusing one would throw on the second append.
                    RunProperties font = new RunProperties(new RunFonts { Ascii = "Courier New", HighAnsi = "Courier New" });
                    // Preserving spaces keeps leading and repeated blanks that align columns, and
                    // an empty line still yields an empty paragraph.
                    body.AppendChild(new Paragraph(new Run(font, new Text(line) { Space = SpaceProcessingModeValues.Preserve })));
                }
                // The part is added only after the body is complete, and disposing the document at
                // the end of the using block saves the package.
                doc.AddMainDocumentPart().Document = new Document(body);
            }
        }
    }

}
