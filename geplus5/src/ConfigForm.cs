/*
 * Backs a configuration window for running record edits: it loads or creates a Config, fills the
 * controls from it, and each change handler writes its control's value straight back into that one
 * object, while the record and limit boxes are read only when saving or running. Opening a
 * metafile fills the edit set list and the layouts; the chosen layout drives the report identifier
 * lists and the Data Display grid, and the checked edit sets drive the Edit Options grid. Run
 * Edits copies the settings into an EditRun and hands it to a BackgroundWorker that calls the
 * native engine with a progress callback. On completion it converts or removes the reports and
 * writes a small SQLite run database. Unsaved changes are found by comparing the Config's XML with
 * a copy taken at the last load or save, and the loading, showingRecord and showingApplyAll flags
 * stop handlers from reacting to the program's own updates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace geplus5
{
    public partial class ConfigForm : Form
    {
        // Columns of the Edit Options grid that hold the options
        private const int UseEditSetOptionsColumn = 3;
        /// <summary>
        /// Columns 0 to 2 hold the edit's name, tag and agency, in the order FillEditOptions adds
        /// them; the option handlers treat every column from UseEditSetOptionsColumn on as an
        /// option column.
        /// </summary>
        private const int SuppressEditColumn = 4;
        private const int SkipEmptyColumn = 5;
        private const int SkipFailedColumn = 6;
        private const int NoSkipsColumn = 7;

        /// <summary>
        /// The one configuration object behind the window: each change handler writes into it, and
        /// saving, exporting and running all read from it.
        /// </summary>
        private Config config;
        // The file that Save Config writes, and the configuration as it was last saved or loaded
        private String configFileName;
        private String savedConfigXml;

        /// <summary>
        /// The open metafile, whose id goes to every engine call; a newly opened one replaces it
        /// only after opening succeeds, and the old one is closed then.
        /// </summary>
        private Metafile metafile;
        private Layout activeLayout;
        private bool EditsEnabled = false;
        /// <summary>
        /// Display names of the open metafile and the active layout, written into the run database.
        /// </summary>
        private String m_sMetafileName = "";
        private String m_sLayoutName = "";

        /// <summary>
        /// Whether the data file is XML is decided only by an .xml extension, in any letter case.
        /// </summary>
        private String dataFileName = "";
        private bool dataFileIsXML = false;
        /// <summary>
        /// Reset to zero on each refresh of the data file information; for a flat file it is the
        /// line count, and it bounds record navigation and the track bar.
        /// </summary>
        private int recordCount = 0;
        /// <summary>
        /// Record type and NAACCR version taken from a flat file's first record through fields 10
        /// and 50 of the active layout; blank when either field can't be read.
        /// </summary>
        private String m_recordtype = "";
        private String m_NAACCRVersion = "";
        /// <summary>
        /// An empty base dictionary blocks a run on XML data and keeps UpdateDataFileInfo from
        /// calling ReadXMLDataFileInfo.
        /// </summary>
        private String m_sBaseDataDictionaryFile = "";
        private String m_sUserDefinedDataDictionaryFile = "";

        // Set while the program itself fills the edit set list, so its handler doesn't write back
        private bool loading = false;
        /// <summary>
        /// Set while ShowRecord writes the record number box, so that box's TextChanged handler
        /// doesn't call ShowRecord again.
        /// </summary>
        private bool showingRecord = false;
        /// <summary>
        /// Set while ShowApplyAll updates the Apply All boxes, so their CheckedChanged handlers
        /// don't push the shown state back onto every row.
        /// </summary>
        private bool showingApplyAll = false;

        /// <summary>
        /// Type-to-search helpers, one per list, each with its own term and search box.
        /// </summary>
        private TypeSearch editOptionsSearch;
        private TypeSearch reportIdentifiersSearch;
        private TypeSearch dataDisplaySearch;

        // The run in progress. The engine calls runCallback, so it is kept for the whole run.
        private EditRun run;
        private GenEDITS_RunEditsCallback runCallback;
        /// <summary>
        /// Path of the database written by the latest successful run in this window; empty until
        /// then.
        /// </summary>
        internal String lastRunDatabase = "";

        /// <summary>
        /// The settings of one run, copied from the configuration and controls when it starts; the
        /// worker and the completion handler read these copies.
        /// </summary>
        private class EditRun
        {
            public String dataFile;
            /// <summary>
            /// Same as dataFile for flat data; for XML data a temporary file that
            /// ConvertXMLDataFile receives with the XML file, which the engine then reads and
            /// completion deletes.
            /// </summary>
            public String flatFile;
            public bool xml;
            /// <summary>
            /// Where the user wants the reports; for Word the engine writes temporary text files
            /// named in reportOption instead.
            /// </summary>
            public String reportFile;
            public String summaryFile;
            /// <summary>
            /// True for the Word format, whose reports the program builds from the engine's text
            /// output.
            /// </summary>
            public bool word;
            public String[] editSetTags;
            public GenEDITSDll_EditOption[] editOptions;
            public GenEDITSDll_ReportOption reportOption;
            public int[] identifiers;
            public int[] sortFields;
            /// <summary>
            /// Filled by the engine callback on the worker thread and read on the UI thread through
            /// ReportProgress and again at completion.
            /// </summary>
            public ProgressReport progress = new ProgressReport();
            /// <summary>
            /// Last whole percentage reported; starting at -1 makes the first callback, even at 0%,
            /// send an update.
            /// </summary>
            public int percent = -1;
            /// <summary>
            /// The engine's return code; completion treats anything but 0 as a failed run.
            /// </summary>
            public int result;
        }

        /// <summary>
        /// A window for the configuration in configFileName, or for a new one when the file is not
        /// given or doesn't exist yet.
        /// </summary>
        public ConfigForm(String configFileName)
        {
            // A null name becomes empty, which the rest of the form treats as a new configuration
            // with no file yet.
            this.configFileName = configFileName ?? "";
            if (this.configFileName != "" && File.Exists(this.configFileName))
                config = Config.Load(this.configFileName);
            else
                config = new Config();
            // Baseline for HasUnsavedChanges, taken from the configuration as loaded, before any
            // control is filled.
            savedConfigXml = config.ToXml();

            InitializeComponent();

            // The two grids search their first (name) column; the report identifier list searches
            // each item's text.
            editOptionsSearch = new TypeSearch(textBoxEditOptionsSearchTerm, term => SelectGridRow(dataGridViewEditOptions, term));
            reportIdentifiersSearch = new TypeSearch(textBoxReportIdentifiersSearchTerm, SelectReportIdentifier);
            dataDisplaySearch = new TypeSearch(textBoxDataDisplayAutoComplete, term => SelectGridRow(dataGridViewDataDisplay, term));
        }

        #region Configuration

        private void ConfigForm_Shown(object sender, EventArgs e)
        {
            // Controls are filled on Shown, after InitializeComponent; the change handlers fire as
            // they are filled and write the same values back into config.
            ShowConfig();
        }

        /// <summary>
        /// Fills every control from the configuration.
        /// </summary>
        internal void ShowConfig()
        {
            ShowConfigFileName();
            textBoxConfigDisplayName.Text = config.name;
            textBoxConfigComments.Text = config.comments;
            // Both the box and the field get the path, so the XML checks that read the field see
            // it before any data file opens.
            m_sBaseDataDictionaryFile = txtBaseDataDictionary.Text = config.baseDataDictionary;
            m_sUserDefinedDataDictionaryFile = txtUserDefinedDataDictionary.Text = config.userDefinedDataDictionary;

            // Zero or negative numbers show as an empty box, the same as unset.
            textBoxStartRecord.Text = NumberText(config.startRecord);
            textBoxEndRecord.Text = NumberText(config.endRecord);
            textBoxDetailedErrorLimit.Text = NumberText(config.detailedErrorLimit);
            checkBoxSkipEmpty.Checked = config.skipEmpty;
            checkBoxSkipFailed.Checked = config.skipFailed;
            checkBoxSuppressWarnings.Checked = config.suppressWarnings;
            checkBoxReportCountsOnly.Checked = config.reportCountsOnly;

            // The combo's item order must match the ReportFormat values, since the index comes
            // straight from the enum.
            comboBoxReportFormat.SelectedIndex = (int)config.reportFormat;
            textBoxReportFileName.Text = config.reportFileName;
            textBoxSummaryFileName.Text = config.summaryFileName;
            textBoxReportTitle.Text = config.reportTitle;
            textBoxReportSubtitle.Text = config.reportSubtitle;
            // Clamped because NumericUpDown throws for a value outside its Minimum and Maximum; a
            // clamped value then reaches config through the ValueChanged handler.
            numericUpDownLinesPerPage.Value = Math.Max(numericUpDownLinesPerPage.Minimum, Math.Min(numericUpDownLinesPerPage.Maximum, config.linesPerPage));
            checkBoxOmitZeroCounts.Checked = config.omitZeroCounts;
            textBoxStartErrorRecord.Text = NumberText(config.startErrorRecord);
            textBoxEndErrorRecord.Text = NumberText(config.endErrorRecord);
            checkBoxDetailedReport.Checked = config.detailedReport;
            checkBoxSummaryReport.Checked = config.summaryReport;
            chkSkipErrorReport.Checked = config.skipErrorReport;

            // The metafile is opened before the data file so a layout is active when
            // UpdateDataFileInfo reads the record type and version fields and fills the Data
            // Display values.
            if (config.metafileName != "")
                OpenMetafile(config.metafileName);
            if (config.dataFileName != "")
                OpenDataFile(config.dataFileName);
        }

        private void ShowConfigFileName()
        {
            textBoxConfigFileName.Text = configFileName;
            // For example "Configuration - run1.xml" for a file run1.xml in any folder, or
            // "Configuration - (new)" with no file.
            Text = "Configuration - " + (configFileName == "" ? "(new)" : Path.GetFileName(configFileName));
        }

        private static String NumberText(int number)
        {
            return number > 0 ? number.ToString() : "";
        }

        private static int NumberValue(TextBox box)
        {
            int number;
            // Blank, non-numeric and non-positive text all give 0: " 25 " gives 25, while "-3" and
            // "abc" give 0.
            return Int32.TryParse(box.Text.Trim(), out number) && number > 0 ? number : 0;
        }

        // The record and limit boxes have no change handlers: their values are read when the
        // configuration is saved or the edits run.
        private void ReadRecordSettings()
        {
            config.startRecord = NumberValue(textBoxStartRecord);
            config.endRecord = NumberValue(textBoxEndRecord);
            config.detailedErrorLimit = NumberValue(textBoxDetailedErrorLimit);
            config.startErrorRecord = NumberValue(textBoxStartErrorRecord);
            config.endErrorRecord = NumberValue(textBoxEndErrorRecord);
        }

        internal bool HasUnsavedChanges()
        {
            // The record boxes have no change handlers, so they are read first; otherwise values
            // typed only into them would not count as changes.
            ReadRecordSettings();
            return config.ToXml() != savedConfigXml;
        }

        /// <summary>
        /// Saves the configuration to its file; a new configuration asks for a file name first.
        /// </summary>
        internal bool SaveConfig()
        {
            // SaveConfig returns false only when a new configuration's Save As dialog is
            // cancelled, which lets the closing handler keep the window open.
            if (configFileName == "")
                return SaveConfigAs();
            SaveConfigTo(configFileName);
            return true;
        }

        private bool SaveConfigAs()
        {
            String fileName = AskConfigFileName("Save Config As");
            if (fileName == null)
                return false;
            SaveConfigTo(fileName);
            return true;
        }

        internal void SaveConfigTo(String fileName)
        {
            // The record boxes are read before saving, and the baseline XML is refreshed
            // afterward, so the window reports no unsaved changes until the next edit.
            ReadRecordSettings();
            config.Save(fileName);
            // The window now belongs to the new file, so later plain saves go there.
            configFileName = fileName;
            savedConfigXml = config.ToXml();
            ShowConfigFileName();
        }

        /// <summary>
        /// Writes a copy of the configuration elsewhere; the window keeps its own file.
        /// </summary>
        internal void ExportConfig(String fileName)
        {
            // configFileName and the baseline stay as they were, so exporting doesn't clear the
            // unsaved-changes prompt.
            ReadRecordSettings();
            config.Save(fileName);
        }

        private static String AskConfigFileName(String title)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Title = title;
            dialog.Filter = "Configuration files (*.xml)|*.xml|All files (*.*)|*.*";
            dialog.DefaultExt = ".xml";
            // Null on cancel, which every caller checks before writing.
            return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
        }

        private void toolStripMenuItemSaveConfig_Click(object sender, EventArgs e)
        {
            SaveConfig();
        }

        private void saveConfigAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveConfigAs();
        }

        private void exportConfigToolStripMenuItem_Click(object sender, EventArgs e)
        {
            String fileName = AskConfigFileName("Export Config");
            if (fileName != null)
                ExportConfig(fileName);
        }

        private void ConfigForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (HasUnsavedChanges())
            {
                DialogResult answer = MessageBox.Show("Save the changes to this configuration?", Text, MessageBoxButtons.YesNoCancel);
                // Cancel always keeps the window; Yes keeps it too when saving fails, such as a
                // cancelled Save As dialog; No closes without saving.
                if (answer == DialogResult.Cancel || (answer == DialogResult.Yes && !SaveConfig()))
                {
                    e.Cancel = true;
                    return;
                }
            }

            // While a run is in progress the engine is told to stop; the metafile is closed only
            // when no run is in progress.
            if (backgroundWorker.IsBusy)
                EditEngine_Interop.GenEDITS_StopRun(metafile.id);
            else if (metafile != null)
                metafile.Close();
        }

        private void textBoxConfigDisplayName_TextChanged(object sender, EventArgs e)
        {
            config.name = textBoxConfigDisplayName.Text;
        }

        private void textBoxConfigComments_TextChanged(object sender, EventArgs e)
        {
            config.comments = textBoxConfigComments.Text;
        }

        private void buttonAboutForm_Click(object sender, EventArgs e)
        {
            MessageBox.Show(Application.ProductName + "\nVersion " + Application.ProductVersion, "About " + Application.ProductName);
        }

        private void printPreviousEDITSRunToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Reporting.CreateReport(this);
        }

        #endregion

        #region Metafile, layout, edit sets and data file

        private void buttonBrowseMetafile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Metafiles (*.smf)|*.smf|All files (*.*)|*.*";
            if (dialog.ShowDialog() == DialogResult.OK)
                OpenMetafile(dialog.FileName);
        }

        /// <summary>
        /// Opens a metafile through the engine: its layouts fill Record Layout and its edit sets the
        /// checked list, with the configuration's layout and edit sets chosen.
        /// </summary>
        internal bool OpenMetafile(String fileName)
        {
            // The new metafile is opened before the current one is closed, so a failed open leaves
            // the previous metafile and its lists in place.
            Metafile opened = Metafile.Open(fileName);
            if (opened == null)
            {
                MessageBox.Show("Unable to open the metafile " + fileName, Application.ProductName);
                return false;
            }
            if (metafile != null)
                metafile.Close();
            metafile = opened;
            EditsEnabled = true;
            // One path goes into the field, the configuration and the box.
            m_sMetafileName = config.metafileName = textBoxMetafileName.Text = fileName;

            // loading stops listViewEditSets_ItemChecked from rebuilding the edit options for
            // every item added; EditSetsChanged runs once after the list is complete.
            loading = true;
            listViewEditSets.Items.Clear();
            foreach (EditSet es in metafile.Editsets)
            {
                ListViewItem item = new ListViewItem(es.name);
                item.Tag = es;
                // An edit set starts checked when its tag is in the configuration; tags that this
                // metafile lacks are dropped from the configuration when EditSetsChanged writes
                // the checked tags back.
                item.Checked = config.editSetTags.Contains(es.tag);
                listViewEditSets.Items.Add(item);
            }
            comboBoxRecordLayout.Items.Clear();
            comboBoxRecordLayout.Items.AddRange(metafile.Layouts.ToArray());
            loading = false;

            EditSetsChanged();
            // The configuration's layout is chosen by tag: an unknown tag (index -1) falls back to
            // the first layout, and with no layouts nothing is selected. Setting SelectedIndex
            // makes the combo's change handler call SetActiveLayout.
            int index = metafile.Layouts.FindIndex(l => l.tag == config.layoutTag);
            comboBoxRecordLayout.SelectedIndex = metafile.Layouts.Count > 0 ? Math.Max(index, 0) : -1;
            return true;
        }

        private void comboBoxRecordLayout_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the items leaves no selection, which arrives here as null and is ignored.
            Layout layout = comboBoxRecordLayout.SelectedItem as Layout;
            if (layout != null)
                SetActiveLayout(layout);
        }

        /// <summary>
        /// Makes a layout the active one: its fields become the available report identifiers and
        /// the rows of the Data Display tab, in column order.
        /// </summary>
        private void SetActiveLayout(Layout layout)
        {
            activeLayout = layout;
            m_sLayoutName = layout.name;
            config.layoutTag = layout.tag;

            // Sorted by start position, so both lists and the grid show the fields in record order
            // whatever the dictionary's order.
            Field[] fields = layout.fields.Values.OrderBy(f => f.startPosition).ToArray();
            listBoxReportIdentifiers.Items.Clear();
            listBoxReportIdentifiers.Items.AddRange(fields);
            // These calls drop from the configuration any chosen field number that the new layout
            // lacks.
            ShowChosenFields(listBoxSelectedIdentifiers, config.reportIdentifiers);
            ShowChosenFields(listBoxSortedIdentifiers, config.sortFields);

            dataGridViewDataDisplay.Rows.Clear();
            // Columns are name, start, length, field number and value; ShowRecord reads the start
            // and length back from columns 1 and 2 and writes the value into column 4.
            foreach (Field f in fields)
                dataGridViewDataDisplay.Rows.Add(f.name, f.startPosition, f.length, f.fieldNumber, "");
            // Refreshed because the record type, version and record length are read through the
            // active layout.
            UpdateDataFileInfo();
        }

        private List<EditSet> CheckedEditSets()
        {
            // The checked edit sets in list order, taken from each item's Tag.
            return listViewEditSets.Items.Cast<ListViewItem>().Where(i => i.Checked).Select(i => (EditSet)i.Tag).ToList();
        }

        private void listViewEditSets_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (!loading)
                EditSetsChanged();
        }

        // The checked edit sets go into the configuration, the Edit Sets box and the Edit Options tab.
        private void EditSetsChanged()
        {
            List<EditSet> sets = CheckedEditSets();
            // The configuration keeps only the checked tags, in the list's order; for example, two
            // checked sets named A and B show as "A, B" in the box.
            config.editSetTags = sets.Select(es => es.tag).ToList();
            textBoxEditSets.Text = String.Join(", ", sets.Select(es => es.name));
            FillEditOptions(sets);
        }

        private void buttonBrowseDatafile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "NAACCR data files (*.txt;*.dat;*.xml)|*.txt;*.dat;*.xml|All files (*.*)|*.*";
            if (dialog.ShowDialog() == DialogResult.OK)
                OpenDataFile(dialog.FileName);
        }

        /// <summary>
        /// Takes a flat or an XML data file; an XML file without a base dictionary asks for one.
        /// </summary>
        internal void OpenDataFile(String fileName)
        {
            dataFileName = config.dataFileName = textBoxDataFileName.Text = fileName;
            // Only the extension decides the format: data.XML counts as XML, while an XML file
            // named data.txt is read as flat lines.
            dataFileIsXML = Path.GetExtension(fileName).Equals(".xml", StringComparison.OrdinalIgnoreCase);
            // SetBaseDataDictionaryFile runs only for XML data with no base dictionary yet.
            if (dataFileIsXML && m_sBaseDataDictionaryFile == "")
                SetBaseDataDictionaryFile(true);
            UpdateDataFileInfo();
        }

        /// <summary>
        /// Shows the data file's record type, NAACCR version and record count on the Run Edits tab
        /// and the Data Display panel, with its record length, size and date.
        /// </summary>
        private void UpdateDataFileInfo()
        {
            // Everything is reset first, so a missing file leaves zero records and empty boxes
            // rather than the previous file's values.
            recordCount = 0;
            m_recordtype = m_NAACCRVersion = "";
            String recordLength = "", size = "", date = "";

            if (File.Exists(dataFileName))
            {
                if (dataFileIsXML)
                {
                    // Without a base dictionary the XML file's details aren't read, so its record
                    // count stays 0.
                    if (m_sBaseDataDictionaryFile != "")
                        ReadXMLDataFileInfo();
                    if (activeLayout != null)
                        recordLength = activeLayout.Length().ToString();
                }
                else
                {
                    // A flat file is read twice, once for its first line and once to count its
                    // lines; an empty file gives an empty first line and zero records, and the
                    // record length shown is that first line's length.
                    String first = File.ReadLines(dataFileName).FirstOrDefault() ?? "";
                    recordCount = File.ReadLines(dataFileName).Count();
                    recordLength = first.Length.ToString();
                    // NAACCR item 10 is the record type and item 50 the record version.
                    m_recordtype = FieldValue(first, 10);
                    m_NAACCRVersion = FieldValue(first, 50);
                }
                FileInfo info = new FileInfo(dataFileName);
                size = info.Length + " bytes";
                date = info.LastWriteTime.ToString();
            }

            // Called for every data file, whether flat, XML or missing.
            UpdateRecordTypeAndNAACCRVersion_XML(dataFileName);
            textBoxRecordCount.Text = textBoxDataDisplayRecordCount.Text = recordCount.ToString();
            textBoxDataDisplayRecordLength.Text = recordLength;
            textBoxDataDisplayFileSize.Text = size;
            textBoxDataDisplayDate.Text = date;
            // At least 1 so the track bar keeps a valid range when there are no records.
            trackBar.Maximum = Math.Max(recordCount, 1);
            // Redisplays the current record number, which ShowRecord keeps within the new count.
            ShowRecord(CurrentRecordNumber());
        }

        // The value of a field of the active layout in a record, without its padding.
        private String FieldValue(String record, int fieldNumber)
        {
            Field f;
            // Empty when there is no layout, the field number is not in it, or the record ends
            // before the field does; startPosition is 1-based.
            if (activeLayout == null || !activeLayout.fields.TryGetValue(fieldNumber, out f) || record.Length < f.startPosition - 1 + f.length)
                return "";
            // For example a field at start 3 with length 4 is Substring(2, 4), the 3rd to 6th
            // characters, with surrounding spaces trimmed.
            return record.Substring(f.startPosition - 1, f.length).Trim();
        }

        #endregion

        #region Run Edits and Report Setup

        private void checkBoxSkipEmpty_CheckedChanged(object sender, EventArgs e)
        {
            config.skipEmpty = checkBoxSkipEmpty.Checked;
        }

        private void checkBoxSkipFailed_CheckedChanged(object sender, EventArgs e)
        {
            config.skipFailed = checkBoxSkipFailed.Checked;
        }

        private void checkBoxSuppressWarnings_CheckedChanged(object sender, EventArgs e)
        {
            config.suppressWarnings = checkBoxSuppressWarnings.Checked;
        }

        private void checkBoxReportCountsOnly_CheckedChanged(object sender, EventArgs e)
        {
            config.reportCountsOnly = checkBoxReportCountsOnly.Checked;
        }

        private void checkBoxDetailedReport_CheckedChanged(object sender, EventArgs e)
        {
            config.detailedReport = checkBoxDetailedReport.Checked;
        }

        private void checkBoxSummaryReport_CheckedChanged(object sender, EventArgs e)
        {
            config.summaryReport = checkBoxSummaryReport.Checked;
        }

        private void checkBoxOmitZeroCounts_CheckedChanged(object sender, EventArgs e)
        {
            config.omitZeroCounts = checkBoxOmitZeroCounts.Checked;
        }

        private void chkSkipErrorReport_CheckedChanged(object sender, EventArgs e)
        {
            config.skipErrorReport = chkSkipErrorReport.Checked;
        }

        private void numericUpDownLinesPerPage_ValueChanged(object sender, EventArgs e)
        {
            config.linesPerPage = (int)numericUpDownLinesPerPage.Value;
        }

        private void textBoxReportFileName_TextChanged(object sender, EventArgs e)
        {
            config.reportFileName = textBoxReportFileName.Text;
        }

        private void textBoxSummaryFileName_TextChanged(object sender, EventArgs e)
        {
            config.summaryFileName = textBoxSummaryFileName.Text;
        }

        private void textBoxReportTitle_TextChanged(object sender, EventArgs e)
        {
            config.reportTitle = textBoxReportTitle.Text;
        }

        private void textBoxReportSubtitle_TextChanged(object sender, EventArgs e)
        {
            config.reportSubtitle = textBoxReportSubtitle.Text;
        }

        private String ReportExtension()
        {
            // Indexed by the ReportFormat value: 0 gives .txt, 1 .csv and 2 .docx, so the enum
            // must keep that order, and any other value throws.
            return new String[] { ".txt", ".csv", ".docx" }[(int)config.reportFormat];
        }

        private void comboBoxReportFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Writing the report file box below raises its TextChanged handler, which stores the
            // new name in the configuration; for example out.csv becomes out.docx when Word is
            // chosen, and an empty name stays empty.
            config.reportFormat = (ReportFormat)comboBoxReportFormat.SelectedIndex;
            // The report file's extension follows the format.
            if (textBoxReportFileName.Text != "")
                textBoxReportFileName.Text = Path.ChangeExtension(textBoxReportFileName.Text, ReportExtension());
        }

        private void buttonBrowseReportFileName_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            // The filter pairs the format's shown name with its extension, so only files of the
            // chosen format are listed.
            dialog.Filter = comboBoxReportFormat.Text + "|*" + ReportExtension();
            dialog.DefaultExt = ReportExtension();
            if (dialog.ShowDialog() == DialogResult.OK)
                textBoxReportFileName.Text = dialog.FileName;
        }

        /// <summary>
        /// What the run still needs, or "" when it is ready.
        /// </summary>
        internal String MissingForRun()
        {
            List<String> missing = new List<String>();
            // For XML data EditsAreReady_XML decides this condition; for flat data it needs an
            // open metafile, an active layout and at least one configured edit set tag.
            if (dataFileIsXML ? !EditsAreReady_XML() : (metafile == null || activeLayout == null || config.GetEditSetTags().Count == 0))
                missing.Add("a metafile, a record layout and at least one edit set");
            if (dataFileIsXML && m_sBaseDataDictionaryFile == "")
                missing.Add("a base data dictionary");
            if (!File.Exists(dataFileName))
                missing.Add("a data file");
            if (config.reportFileName == "")
                missing.Add("a report file name");
            // For example, a flat run with no data file and no report name gives "To run the
            // edits, choose a data file, a report file name."
            return missing.Count == 0 ? "" : "To run the edits, choose " + String.Join(", ", missing) + ".";
        }

        /// <summary>
        /// Runs the edits in the background worker; a click during a run stops it.
        /// </summary>
        private void buttonRunEdits_Click(object sender, EventArgs e)
        {
            // The same button starts and stops: while the worker is busy its caption is Stop, and
            // a click only asks the engine to stop the run.
            if (backgroundWorker.IsBusy)
            {
                EditEngine_Interop.GenEDITS_StopRun(metafile.id);
                return;
            }

            // The record boxes have no change handlers, so they are copied into the configuration
            // before the checks and the run read them.
            ReadRecordSettings();
            String missing = MissingForRun();
            if (missing != "")
            {
                MessageBox.Show(missing, Application.ProductName);
                return;
            }
            // A report still open elsewhere can't be written (IsFileLocked says so itself).
            if (File.Exists(config.reportFileName) && IsFileLocked(config.reportFileName))
                return;

            // Also kept in the run field, because RunEditsCallback reaches the progress through
            // that field and not through the worker argument.
            run = NewRun();
            buttonRunEdits.Text = "Stop";
            progressBarRunEDITS.Value = 0;
            backgroundWorker.RunWorkerAsync(run);
        }

        private EditRun NewRun()
        {
            EditRun r = new EditRun();
            // flatFile is what the engine reads; for XML data it becomes a new temporary file.
            r.dataFile = r.flatFile = dataFileName;
            r.xml = dataFileIsXML;
            if (r.xml)
                r.flatFile = Path.GetTempFileName();
            r.reportFile = config.reportFileName;
            r.summaryFile = config.summaryFileName;
            r.word = config.reportFormat == ReportFormat.Word;
            r.editSetTags = config.GetEditSetTags().ToArray();
            r.editOptions = EditOptionsForRun();
            r.identifiers = config.reportIdentifiers.ToArray();
            r.sortFields = config.sortFields.ToArray();

            // For Word the engine writes a text report, which the program turns into a .docx.
            r.reportOption.reportFileName = r.word ? Path.GetTempFileName() : r.reportFile;
            // A temporary summary file is made only when a summary file is named; for the other
            // formats the named summary file, even an empty one, passes through as it is.
            r.reportOption.summaryFileName = r.word && r.summaryFile != "" ? Path.GetTempFileName() : r.summaryFile;
            r.reportOption.title = config.reportTitle;
            r.reportOption.subtitle = config.reportSubtitle;
            // Word runs ask the engine for the text format; the other formats pass their own
            // value.
            r.reportOption.reportFormat = r.word ? (int)ReportFormat.Text : (int)config.reportFormat;
            // Bit 1 is the detailed report and bit 2 the summary: both checked gives 3, only the
            // summary gives 2, and neither gives 0.
            r.reportOption.reportStyle = (config.detailedReport ? 1 : 0) + (config.summaryReport ? 2 : 0);
            r.reportOption.linesPerPage = config.linesPerPage;
            r.reportOption.startRecord = config.startErrorRecord;
            r.reportOption.endRecord = config.endErrorRecord;
            r.reportOption.omitZeroCountsFromSummary = config.omitZeroCounts;
            return r;
        }

        /// <summary>
        /// The option of every edit in each checked edit set that holds it; an edit that uses the
        /// edit set's options takes the Run Edits tab's skip settings.
        /// </summary>
        private GenEDITSDll_EditOption[] EditOptionsForRun()
        {
            List<GenEDITSDll_EditOption> options = new List<GenEDITSDll_EditOption>();
            // Each grid row is a distinct edit, so an edit that several checked edit sets hold
            // yields one entry per set, each with the same option.
            foreach (DataGridViewRow row in dataGridViewEditOptions.Rows)
            {
                String editTag = ((Edit)row.Tag).tag;
                EditOption option = config.GetEditOption(editTag);
                // UseGlobalOption takes its skip flags from the Run Edits tab's Skip Empty and
                // Skip Failed boxes.
                bool global = option == EditOption.UseGlobalOption;
                foreach (String editSetTag in config.GetEditSetTags())
                {
                    if (!IsEditTagInEditSet(editSetTag, editTag))
                        continue;
                    GenEDITSDll_EditOption o = new GenEDITSDll_EditOption();
                    o.editSetTag = editSetTag;
                    o.editTag = editTag;
                    o.suppressEdit = option == EditOption.SuppressEdit ? 1 : 0;
                    // For example, UseGlobalOption with Skip Empty set on the Run Edits tab gives
                    // skipIfEmpty 1, SkipEmptyAndFailed gives 1 for both skips, and SuppressEdit
                    // gives suppressEdit 1 with both skips 0.
                    o.skipIfEmpty = option == EditOption.SkipEmpty || option == EditOption.SkipEmptyAndFailed || (global && config.skipEmpty) ? 1 : 0;
                    o.skipIfFailed = option == EditOption.SkipFailed || option == EditOption.SkipEmptyAndFailed || (global && config.skipFailed) ? 1 : 0;
                    o.noSkipsOverride = option == EditOption.NoSkips ? 1 : 0;
                    options.Add(o);
                }
            }
            return options.ToArray();
        }

        private void backgroundWorkerRunEDITS_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread; an exception here reaches RunWorkerCompleted as e.Error.
            EditRun r = (EditRun)e.Argument;
            // The XML conversion also runs on the worker thread, before the engine starts.
            if (r.xml)
                ConvertXMLDataFile(r.dataFile, r.flatFile);

            // The delegate is stored in a field so the garbage collector doesn't reclaim it while
            // the native engine still holds its pointer during the call.
            runCallback = new GenEDITS_RunEditsCallback(RunEditsCallback);
            // The record range, error limit, and the counts-only and suppress-warnings flags are
            // read from the configuration here, not from the EditRun copy.
            r.result = EditEngine_Interop.GenEDITS_RunEdits(metafile.id, activeLayout.tag, r.flatFile, r.editSetTags, r.editOptions, ref r.reportOption,
                config.startRecord, config.endRecord, config.detailedErrorLimit, config.reportCountsOnly ? 1 : 0, config.suppressWarnings ? 1 : 0,
                r.identifiers, r.sortFields, runCallback, IntPtr.Zero);
            e.Result = r;
        }

        // The engine calls this after every record, on the worker's thread. The window gets an
        // update only when the whole percentage changes; RunWorkerCompleted shows the run's totals.
        private void RunEditsCallback(IntPtr owner, int record_number, int num_records_in_file, int total_error_records, int total_error_messages, double timeRemaining)
        {
            // The same ProgressReport object is filled each time and handed to ReportProgress, so
            // the UI side may read values from a later record than the percentage it was sent
            // with.
            ProgressReport p = run.progress;
            p.processedRecords = record_number;
            p.totalRecords = num_records_in_file;
            p.errorRecords = total_error_records;
            p.errors = total_error_messages;
            p.timeLeft = timeRemaining;
            // Whole percentage: record 37 of 200 gives 18, and the next update comes only when
            // record 38 raises it to 19; a total of 0 gives 0.
            int percent = num_records_in_file > 0 ? record_number * 100 / num_records_in_file : 0;
            if (percent == run.percent)
                return;
            run.percent = percent;
            // ReportProgress hands the update to the UI thread, where the ProgressChanged handler
            // writes the controls.
            backgroundWorker.ReportProgress(percent, p);
        }

        private void backgroundWorkerRunEDITS_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            ((ProgressReport)e.UserState).UpdateProgressBar(progressBarRunEDITS, textBoxRecordsProcessed, textBoxRecordsWithErrors, textBoxErrorsReported, textBoxTimeRemaining);
        }

        /// <summary>
        /// Makes the Word report, leaves no report when nothing failed and Skip Error Report If No
        /// Errors is set, and writes the run database.
        /// </summary>
        private void backgroundWorkerRunEDITS_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The caption goes back first, so the button starts runs again whatever the outcome.
            buttonRunEdits.Text = "Run Edits";
            if (e.Error != null)
            {
                // After an exception nothing else runs: there is no report handling and no run
                // database.
                MessageBox.Show("The edits could not run: " + e.Error.Message, Application.ProductName);
                return;
            }

            EditRun r = (EditRun)e.Result;
            // The temporary flat file is deleted before the engine's result is checked, so it is
            // removed even when the engine failed.
            if (r.xml)
                File.Delete(r.flatFile);
            if (r.result != 0)
            {
                MessageBox.Show("The edits engine returned error " + r.result, Application.ProductName);
                return;
            }
            // Redraws the totals from the final values, since the callback only forwarded
            // whole-percentage changes.
            r.progress.UpdateProgressBar(progressBarRunEDITS, textBoxRecordsProcessed, textBoxRecordsWithErrors, textBoxErrorsReported, textBoxTimeRemaining);

            // Reports are skipped only when the Skip Error Report box is set and the final count
            // of records with errors is 0.
            bool skipReport = config.skipErrorReport && r.progress.errorRecords == 0;
            // For Word the temporary text reports are always deleted; the .docx files are made
            // from them only when not skipped, and the summary only when one is named.
            if (r.word)
            {
                if (!skipReport)
                    WordReport.FromText(r.reportOption.reportFileName, r.reportFile);
                if (!skipReport && r.summaryFile != "")
                    WordReport.FromText(r.reportOption.summaryFileName, r.summaryFile);
                File.Delete(r.reportOption.reportFileName);
                if (r.summaryFile != "")
                    File.Delete(r.reportOption.summaryFileName);
            }
            else if (skipReport)
            {
                // For text and CSV the engine already wrote the named files, so skipping means
                // deleting them.
                File.Delete(r.reportFile);
                if (r.summaryFile != "")
                    File.Delete(r.summaryFile);
            }
            // Written after every successful engine run, including one whose reports were skipped.
            WriteRunDatabase(r);
        }

        /// <summary>
        /// Writes "EDITS Databases/(report name).db" beside the program, whose table editrun holds
        /// the run's summary for Reports > Print Previous EDITS Run.
        /// </summary>
        private void WriteRunDatabase(EditRun r)
        {
            // The folder sits beside the executable and is created when missing; the database name
            // follows the report's, so run1.txt gives EDITS Databases/run1.db, and a later run
            // with the same report name replaces it.
            String folder = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "EDITS Databases");
            Directory.CreateDirectory(folder);
            lastRunDatabase = Path.Combine(folder, Path.GetFileNameWithoutExtension(r.reportFile) + ".db");
            // The old file is removed first, so CREATE TABLE starts on an empty database and
            // doesn't fail on an existing editrun table.
            File.Delete(lastRunDatabase);

            // Key and value pairs, one per row of editrun, in this order; the edit sets are stored
            // as their tags joined with commas.
            String[,] rows = {
                { "Data File", r.dataFile },
                { "Metafile", m_sMetafileName },
                { "Record Layout", m_sLayoutName },
                { "Edit Sets", String.Join(", ", r.editSetTags) },
                { "Report File", r.reportFile },
                { "Run Date", DateTime.Now.ToString() },
                { "Total Error Records", r.progress.errorRecords.ToString() },
                { "Total Messages", r.progress.errors.ToString() } };

            // Opening the connection creates the database file that the delete above removed.
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + lastRunDatabase))
            {
                conn.Open();
                using (SQLiteCommand create = new SQLiteCommand("CREATE TABLE editrun(key TEXT, value TEXT)", conn))
                    create.ExecuteNonQuery();
                for (int i = 0; i < rows.GetLength(0); i++)
                {
                    // Parameters carry the values, so quotes in file names or tags need no
                    // escaping.
                    using (SQLiteCommand insert = new SQLiteCommand("INSERT INTO editrun(key, value) VALUES (@key, @value)", conn))
                    {
                        insert.Parameters.AddWithValue("@key", rows[i, 0]);
                        insert.Parameters.AddWithValue("@value", rows[i, 1]);
                        insert.ExecuteNonQuery();
                    }
                }
            }
        }

        #endregion

        #region Edit Options

        // One row for each edit of the checked edit sets, with its option from the configuration.
        private void FillEditOptions(List<EditSet> sets)
        {
            dataGridViewEditOptions.Rows.Clear();
            HashSet<String> tags = new HashSet<String>();
            foreach (EditSet es in sets)
            {
                foreach (Edit edit in es.edits)
                {
                    // HashSet.Add returns false for a tag already seen, so an edit held by several
                    // checked sets gets one row, from the first set in list order.
                    if (!tags.Add(edit.tag))
                        continue;
                    // Rows.Add returns the new row's index; the row's Tag keeps the Edit for the
                    // option and detail handlers.
                    DataGridViewRow row = dataGridViewEditOptions.Rows[dataGridViewEditOptions.Rows.Add(edit.name, edit.tag, edit.agency)];
                    row.Tag = edit;
                    ShowEditOption(row, config.GetEditOption(edit.tag));
                }
            }
            // The Apply All boxes are recomputed for the new rows.
            ShowApplyAll();
        }

        private static void ShowEditOption(DataGridViewRow row, EditOption option)
        {
            // The columns that make up the option are checked and all the others are cleared;
            // SkipEmptyAndFailed is the one option that checks two boxes.
            row.Cells[UseEditSetOptionsColumn].Value = option == EditOption.UseGlobalOption;
            row.Cells[SuppressEditColumn].Value = option == EditOption.SuppressEdit;
            row.Cells[SkipEmptyColumn].Value = option == EditOption.SkipEmpty || option == EditOption.SkipEmptyAndFailed;
            row.Cells[SkipFailedColumn].Value = option == EditOption.SkipFailed || option == EditOption.SkipEmptyAndFailed;
            row.Cells[NoSkipsColumn].Value = option == EditOption.NoSkips;
        }

        private static bool IsChecked(DataGridViewRow row, int column)
        {
            // A cell that is null or not a bool counts as unchecked.
            return row.Cells[column].Value is bool && (bool)row.Cells[column].Value;
        }

        /// <summary>
        /// Sets one option column of a row and applies EditOption's rules: Use Edit Set Options,
        /// Suppress Edit and No Skips each stand alone, Skip Empty and Skip Failed may combine, and a
        /// row left with none uses the edit set's options. The option is kept by edit tag.
        /// </summary>
        private void SetEditOptionCell(DataGridViewRow row, int column, bool value)
        {
            // The cell is set before the skip boxes are read, so the change just made takes part
            // in the result.
            row.Cells[column].Value = value;
            // Checking Use Edit Set Options passes every branch below and leaves UseGlobalOption,
            // which clears the other boxes.
            EditOption option = EditOption.UseGlobalOption;
            if (value && column == SuppressEditColumn)
                option = EditOption.SuppressEdit;
            else if (value && column == NoSkipsColumn)
                option = EditOption.NoSkips;
            else if (!value || column != UseEditSetOptionsColumn)
            {
                // Reached when unchecking any box or checking a skip box. Checking Skip Empty with
                // Skip Failed already checked gives SkipEmptyAndFailed; checking Skip Empty on a
                // No Skips row gives SkipEmpty and clears No Skips; unchecking Use Edit Set
                // Options with no skip box checked leaves UseGlobalOption, so that box turns back
                // on.
                bool skipEmpty = IsChecked(row, SkipEmptyColumn), skipFailed = IsChecked(row, SkipFailedColumn);
                if (skipEmpty && skipFailed)
                    option = EditOption.SkipEmptyAndFailed;
                else if (skipEmpty)
                    option = EditOption.SkipEmpty;
                else if (skipFailed)
                    option = EditOption.SkipFailed;
            }
            // The boxes are redrawn from the option, clearing any that the option excludes.
            ShowEditOption(row, option);
            // Stored by edit tag, so the choice applies to the edit in every checked edit set that
            // holds it.
            config.SetEditOption(((Edit)row.Tag).tag, option);
        }

        private void dataGridViewEditOptions_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // A checkbox change counts at once, not when the cell is left.
            DataGridViewCell cell = dataGridViewEditOptions.CurrentCell;
            // Committing at once lets the option rules run on the click itself; otherwise the
            // value would stay pending until the cell is left.
            if (dataGridViewEditOptions.IsCurrentCellDirty && cell is DataGridViewCheckBoxCell)
            {
                dataGridViewEditOptions.CommitEdit(DataGridViewDataErrorContexts.Commit);
                SetEditOptionCell(cell.OwningRow, cell.ColumnIndex, IsChecked(cell.OwningRow, cell.ColumnIndex));
                ShowApplyAll();
            }
        }

        private void dataGridViewEditOptions_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Cells in the name, tag and agency columns are ignored, as is a header row index.
            if (e.RowIndex >= 0 && e.ColumnIndex >= UseEditSetOptionsColumn)
            {
                DataGridViewRow row = dataGridViewEditOptions.Rows[e.RowIndex];
                SetEditOptionCell(row, e.ColumnIndex, IsChecked(row, e.ColumnIndex));
                ShowApplyAll();
            }
        }

        // Sets one option column on every row.
        private void ApplyAll(int column, bool value)
        {
            // Ignores the CheckedChanged events raised by ShowApplyAll itself; otherwise
            // redisplaying a box would rewrite every row.
            if (showingApplyAll)
                return;
            // For example, unchecking Skip Failed All clears that box on each row, and a row left
            // with no option goes back to the edit set's options.
            foreach (DataGridViewRow row in dataGridViewEditOptions.Rows)
                SetEditOptionCell(row, column, value);
            ShowApplyAll();
        }

        // Each Apply All box shows whether every row has its option.
        private void ShowApplyAll()
        {
            showingApplyAll = true;
            checkBoxEditOptionUseEditSetOptions.Checked = AllRowsChecked(UseEditSetOptionsColumn);
            checkBoxEditOptionSuppressEditAll.Checked = AllRowsChecked(SuppressEditColumn);
            checkBoxEditOptionSkipEmptyAll.Checked = AllRowsChecked(SkipEmptyColumn);
            checkBoxEditOptionSkipFailedAll.Checked = AllRowsChecked(SkipFailedColumn);
            checkBoxEditOptionNoSkipsAll.Checked = AllRowsChecked(NoSkipsColumn);
            showingApplyAll = false;
        }

        private bool AllRowsChecked(int column)
        {
            // An empty grid gives false, so every Apply All box is unchecked when no edit set is
            // checked.
            return dataGridViewEditOptions.Rows.Count > 0 && dataGridViewEditOptions.Rows.Cast<DataGridViewRow>().All(r => IsChecked(r, column));
        }

        private void checkBoxEditOptionUseEditSetOptions_CheckedChanged(object sender, EventArgs e)
        {
            ApplyAll(UseEditSetOptionsColumn, checkBoxEditOptionUseEditSetOptions.Checked);
        }

        // The box doesn't check itself (AutoCheck is off): a click puts every row back on the edit
        // set's options, and it is never unchecked by hand.
        private void checkBoxEditOptionUseEditSetOptions_Click(object sender, EventArgs e)
        {
            // Checked is already true when every row uses the edit set's options; then no
            // CheckedChanged fires, and nothing needs to change.
            checkBoxEditOptionUseEditSetOptions.Checked = true;
        }

        private void checkBoxEditOptionSuppressEditAll_CheckedChanged(object sender, EventArgs e)
        {
            ApplyAll(SuppressEditColumn, checkBoxEditOptionSuppressEditAll.Checked);
        }

        private void checkBoxEditOptionSkipEmptyAll_CheckedChanged(object sender, EventArgs e)
        {
            ApplyAll(SkipEmptyColumn, checkBoxEditOptionSkipEmptyAll.Checked);
        }

        private void checkBoxEditOptionSkipFailedAll_CheckedChanged(object sender, EventArgs e)
        {
            ApplyAll(SkipFailedColumn, checkBoxEditOptionSkipFailedAll.Checked);
        }

        private void checkBoxEditOptionNoSkipsAl_CheckedChanged(object sender, EventArgs e)
        {
            ApplyAll(NoSkipsColumn, checkBoxEditOptionNoSkipsAll.Checked);
        }

        // The Agency column sorts in code (its SortMode is Programmatic); the others sort themselves.
        private void dataGridViewEditOptions_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridViewColumn column = dataGridViewEditOptions.Columns[e.ColumnIndex];
            if (column.SortMode != DataGridViewColumnSortMode.Programmatic)
                return;
            // The first click sorts ascending because there is no glyph yet, and each later click
            // reverses the direction.
            bool ascending = column.HeaderCell.SortGlyphDirection != SortOrder.Ascending;
            dataGridViewEditOptions.Sort(column, ascending ? ListSortDirection.Ascending : ListSortDirection.Descending);
            column.HeaderCell.SortGlyphDirection = ascending ? SortOrder.Ascending : SortOrder.Descending;
        }

        private void dataGridViewEditOptions_Sorted(object sender, EventArgs e)
        {
            KeepCurrentRowInView(dataGridViewEditOptions);
        }

        private static void KeepCurrentRowInView(DataGridView grid)
        {
            // Scrolls so the current row sits at the top after a sort moves it.
            if (grid.CurrentRow != null)
                grid.FirstDisplayedScrollingRowIndex = grid.CurrentRow.Index;
        }

        private void dataGridViewEditOptions_KeyPress(object sender, KeyPressEventArgs e)
        {
            editOptionsSearch.KeyPress(e);
        }

        private void dataGridViewEditOptions_KeyDown(object sender, KeyEventArgs e)
        {
            editOptionsSearch.KeyDown(e);
        }

        // A click ends the search; a right click on a row outside the selection makes it the
        // selected and current row, for the context menu.
        private void dataGridViewEditOptions_MouseDown(object sender, MouseEventArgs e)
        {
            // Show("") clears the term without selecting anything.
            editOptionsSearch.Show("");
            DataGridView.HitTestInfo hit = dataGridViewEditOptions.HitTest(e.X, e.Y);
            if (e.Button == MouseButtons.Right && hit.RowIndex >= 0 && !dataGridViewEditOptions.Rows[hit.RowIndex].Selected)
            {
                dataGridViewEditOptions.ClearSelection();
                // A click on the row header has column index -1, so column 0 is used for the
                // current cell.
                dataGridViewEditOptions.CurrentCell = dataGridViewEditOptions[Math.Max(hit.ColumnIndex, 0), hit.RowIndex];
                dataGridViewEditOptions.Rows[hit.RowIndex].Selected = true;
            }
        }

        private void contextMenuStripEdits_Opening(object sender, CancelEventArgs e)
        {
            // The menu doesn't open without a current row; Check and Uncheck Selected work only
            // when the current cell is in an option column.
            e.Cancel = dataGridViewEditOptions.CurrentRow == null;
            checkSelectedToolStripMenuItem.Enabled = uncheckSelectedToolStripMenuIte.Enabled =
                dataGridViewEditOptions.CurrentCell != null && dataGridViewEditOptions.CurrentCell.ColumnIndex >= UseEditSetOptionsColumn;
        }

        // Sets the current option column on the selected rows.
        private void SetSelectedRows(bool value)
        {
            DataGridViewCell current = dataGridViewEditOptions.CurrentCell;
            if (current == null || current.ColumnIndex < UseEditSetOptionsColumn)
                return;
            // Rows come from the selected cells once each, so a row with several selected cells is
            // set once; the column is the current cell's, not each selected cell's.
            foreach (DataGridViewRow row in dataGridViewEditOptions.SelectedCells.Cast<DataGridViewCell>().Select(c => c.OwningRow).Distinct())
                SetEditOptionCell(row, current.ColumnIndex, value);
            ShowApplyAll();
        }

        private void checkSelectedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetSelectedRows(true);
        }

        private void uncheckSelectedToolStripMenuIte_Click(object sender, EventArgs e)
        {
            SetSelectedRows(false);
        }

        private Edit SelectedEdit()
        {
            return dataGridViewEditOptions.CurrentRow == null ? null : (Edit)dataGridViewEditOptions.CurrentRow.Tag;
        }

        /// <summary>
        /// The full information of an edit, with the names of the fields it references.
        /// </summary>
        internal String EditDetails(String editTag)
        {
            FullEdit fullEdit = new FullEdit();
            // The edit is looked up through the open metafile's id, so a metafile must be open.
            EngineLayer.GetFullEditInfo(metafile.id, editTag, ref fullEdit);

            StringBuilder text = new StringBuilder();
            text.AppendLine("Edit Name: " + fullEdit.name);
            text.AppendLine("Edit Tag: " + fullEdit.tag);
            text.AppendLine("Agency: " + fullEdit.agency);
            text.AppendLine("Last Changed: " + fullEdit.lastChanged);
            text.AppendLine("Default Error Message: " + fullEdit.defaultErrorMessage);
            text.AppendLine("Description: " + fullEdit.description);
            text.AppendLine("Administrative Notes: " + fullEdit.notes);
            text.AppendLine("Edit Sets:");
            foreach (String name in fullEdit.referencingEditSets)
                text.AppendLine("    " + name);
            text.AppendLine("Fields:");
            // Each referenced field number is resolved through the layout and shown as the number
            // in brackets followed by the field's name.
            foreach (int number in fullEdit.referencedFieldNumbers)
            {
                Field field = new Field();
                EngineLayer.GetLayoutField(metafile.id, number, ref field);
                text.AppendLine("    [" + number + "] " + field.name);
            }
            text.AppendLine("Messages:");
            foreach (String message in fullEdit.messages)
                text.AppendLine("    " + message);
            text.AppendLine("Edit Logic:");
            text.AppendLine(fullEdit.editLogic);
            return text.ToString();
        }

        private void ShowEditDetails()
        {
            Edit edit = SelectedEdit();
            if (edit == null)
                return;
            // A plain window holding a read-only, scrolling text box; it joins the same MDI parent
            // as this form.
            Form window = new Form();
            window.Text = "Edit Details - " + edit.tag;
            window.Size = new System.Drawing.Size(600, 450);
            TextBox box = new TextBox();
            box.Multiline = true;
            box.ReadOnly = true;
            box.ScrollBars = ScrollBars.Both;
            box.Dock = DockStyle.Fill;
            box.Text = EditDetails(edit.tag);
            window.Controls.Add(box);
            window.MdiParent = MdiParent;
            window.Show();
        }

        private void buttonShowEditReport_Click(object sender, EventArgs e)
        {
            ShowEditDetails();
        }

        private void showEditReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowEditDetails();
        }

        /// <summary>
        /// Runs the selected edit on the record that the Data Display tab shows and says whether it
        /// passed, with the message when it failed.
        /// </summary>
        internal String TestEdit()
        {
            Edit edit = SelectedEdit();
            // Needs a selected edit row, an active layout and at least one record.
            if (edit == null || activeLayout == null || recordCount == 0)
                return "Choose an edit, a record layout and a data file first.";

            // The record tested is the one shown in the Data Display record number box.
            int recordNumber = CurrentRecordNumber();
            int failed = 0;
            // The buffer's capacity, 2000, is also passed as the size the engine may write into
            // it.
            StringBuilder message = new StringBuilder(2000);
            // A nonzero return means the engine could not run the edit; otherwise failed tells
            // pass (0) from fail.
            if (EditEngine_Interop.Edit_RunEdit(metafile.id, activeLayout.tag, edit.tag, GetRecord(recordNumber), ref failed, message, 2000) != 0)
                return "Edit " + edit.tag + " could not be run.";
            if (failed == 0)
                return "Edit " + edit.tag + " passed on record " + recordNumber + ".";
            return "Edit " + edit.tag + " failed on record " + recordNumber + ": " + message;
        }

        private void buttonTestEdit_Click(object sender, EventArgs e)
        {
            MessageBox.Show(TestEdit(), "Test Edit");
        }

        private void debugEditToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show(TestEdit(), "Test Edit");
        }

        #endregion

        #region Report Identifiers

        private void ShowChosenFields(ListBox list, List<int> fieldNumbers)
        {
            // Chosen numbers that the active layout lacks are removed from the configuration list
            // itself, so changing the layout drops them for good; the list then shows the
            // remaining fields in the configuration's order.
            fieldNumbers.RemoveAll(n => !activeLayout.fields.ContainsKey(n));
            list.Items.Clear();
            foreach (int n in fieldNumbers)
                list.Items.Add(activeLayout.fields[n]);
        }

        // Adds the field chosen in the available list to a list of chosen fields, once, and selects it there.
        private void AddField(ListBox list, List<int> fieldNumbers)
        {
            Field field = listBoxReportIdentifiers.SelectedItem as Field;
            // Ignored when nothing is selected in the available list or the field is already
            // chosen, so each field appears once.
            if (field == null || fieldNumbers.Contains(field.fieldNumber))
                return;
            fieldNumbers.Add(field.fieldNumber);
            list.SelectedIndex = list.Items.Add(field);
        }

        private void RemoveField(ListBox list, List<int> fieldNumbers)
        {
            // The list box and the number list keep the same order, so one index removes from
            // both.
            int i = list.SelectedIndex;
            if (i < 0)
                return;
            fieldNumbers.RemoveAt(i);
            list.Items.RemoveAt(i);
            // The selection moves to the item now at the same place, or to the new last item:
            // removing index 2 of 3 selects index 1.
            if (list.Items.Count > 0)
                list.SelectedIndex = Math.Min(i, list.Items.Count - 1);
        }

        private void MoveField(ListBox list, List<int> fieldNumbers, int step)
        {
            // step is -1 for up and 1 for down; moving the first item up or the last item down
            // does nothing.
            int i = list.SelectedIndex, j = i + step;
            if (i < 0 || j < 0 || j >= list.Items.Count)
                return;
            object item = list.Items[i];
            list.Items.RemoveAt(i);
            list.Items.Insert(j, item);
            int number = fieldNumbers[i];
            fieldNumbers.RemoveAt(i);
            fieldNumbers.Insert(j, number);
            list.SelectedIndex = j;
        }

        private void buttonAddSelectedField_Click(object sender, EventArgs e)
        {
            AddField(listBoxSelectedIdentifiers, config.reportIdentifiers);
        }

        private void buttonRemoveSelectedField_Click(object sender, EventArgs e)
        {
            RemoveField(listBoxSelectedIdentifiers, config.reportIdentifiers);
        }

        private void buttonMoveSelectedFieldUp_Click(object sender, EventArgs e)
        {
            MoveField(listBoxSelectedIdentifiers, config.reportIdentifiers, -1);
        }

        private void buttonMoveSelectedFieldDown_Click(object sender, EventArgs e)
        {
            MoveField(listBoxSelectedIdentifiers, config.reportIdentifiers, 1);
        }

        private void buttonAddSortedField_Click(object sender, EventArgs e)
        {
            AddField(listBoxSortedIdentifiers, config.sortFields);
        }

        private void buttonRemoveSortedField_Click(object sender, EventArgs e)
        {
            RemoveField(listBoxSortedIdentifiers, config.sortFields);
        }

        private void buttonMoveSortedFieldUp_Click(object sender, EventArgs e)
        {
            MoveField(listBoxSortedIdentifiers, config.sortFields, -1);
        }

        private void buttonMoveSortedFieldDown_Click(object sender, EventArgs e)
        {
            MoveField(listBoxSortedIdentifiers, config.sortFields, 1);
        }

        private void listBoxReportIdentifiers_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Adding is possible only while an available field is selected.
            buttonAddSelectedField.Enabled = buttonAddSortedField.Enabled = listBoxReportIdentifiers.SelectedIndex >= 0;
        }

        private void listBoxReportIdentifiers_KeyPress(object sender, KeyPressEventArgs e)
        {
            reportIdentifiersSearch.KeyPress(e);
        }

        private void listBoxReportIdentifiers_KeyDown(object sender, KeyEventArgs e)
        {
            reportIdentifiersSearch.KeyDown(e);
        }

        private void SelectReportIdentifier(String term)
        {
            for (int i = 0; i < listBoxReportIdentifiers.Items.Count; i++)
            {
                // Matches the start of each item's text, ignoring case; the first match wins.
                if (listBoxReportIdentifiers.Items[i].ToString().StartsWith(term, StringComparison.OrdinalIgnoreCase))
                {
                    listBoxReportIdentifiers.SelectedIndex = i;
                    return;
                }
            }
        }

        #endregion

        #region Data Display

        private int CurrentRecordNumber()
        {
            int n;
            // Text that doesn't parse gives 0, which ShowRecord raises to 1.
            Int32.TryParse(textBoxDataDisplayRecordNumber.Text, out n);
            return n;
        }

        private String GetRecord(int recordNumber)
        {
            if (dataFileIsXML)
                return GetBufferfromXML(dataFileName, recordNumber);
            // Record numbers are 1-based lines, read from the start of the file each time; a
            // number past the end gives an empty record.
            return File.ReadLines(dataFileName).Skip(recordNumber - 1).FirstOrDefault() ?? "";
        }

        /// <summary>
        /// Shows record n, kept within 1 and the record count, with the record number box and the
        /// track bar in step: a flat file's line or an XML file's tumor of that number.
        /// </summary>
        internal void ShowRecord(int n)
        {
            // Clamped: 0 or less gives 1, more than recordCount gives recordCount, and with no
            // records it is 1. For example, at record 995 of 1000, +10 shows 1000.
            n = Math.Max(1, Math.Min(n, recordCount));
            // showingRecord stops the record number box's TextChanged handler from calling back
            // in.
            showingRecord = true;
            textBoxDataDisplayRecordNumber.Text = n.ToString();
            trackBar.Value = n;
            showingRecord = false;

            // Without a layout or any records, the value column is blanked.
            if (activeLayout == null || recordCount == 0)
            {
                foreach (DataGridViewRow row in dataGridViewDataDisplay.Rows)
                    row.Cells[4].Value = "";
            }
            else if (dataFileIsXML)
                UpdateDatafileValues_XML();
            else
            {
                // Padding to the layout length makes fields past the end of a short line show as
                // blanks instead of failing Substring.
                String buffer = GetRecord(n).PadRight(activeLayout.Length());
                foreach (DataGridViewRow row in dataGridViewDataDisplay.Rows)
                    row.Cells[4].Value = buffer.Substring((int)row.Cells[1].Value - 1, (int)row.Cells[2].Value);
            }
        }

        private void buttonPlus1_Click(object sender, EventArgs e)
        {
            ShowRecord(CurrentRecordNumber() + 1);
        }

        private void buttonPlus10_Click(object sender, EventArgs e)
        {
            ShowRecord(CurrentRecordNumber() + 10);
        }

        private void buttonPlus100_Click(object sender, EventArgs e)
        {
            ShowRecord(CurrentRecordNumber() + 100);
        }

        private void buttonPlus1000_Click(object sender, EventArgs e)
        {
            ShowRecord(CurrentRecordNumber() + 1000);
        }

        private void buttonMinus1_Click(object sender, EventArgs e)
        {
            ShowRecord(CurrentRecordNumber() - 1);
        }

        private void buttonMinus10_Click(object sender, EventArgs e)
        {
            ShowRecord(CurrentRecordNumber() - 10);
        }

        private void buttonMinus100_Click(object sender, EventArgs e)
        {
            ShowRecord(CurrentRecordNumber() - 100);
        }

        private void buttonMinus1000_Click(object sender, EventArgs e)
        {
            ShowRecord(CurrentRecordNumber() - 1000);
        }

        private void trackBar_Scroll(object sender, EventArgs e)
        {
            ShowRecord(trackBar.Value);
        }

        private void textBoxDataDisplayRecordNumber_TextChanged(object sender, EventArgs e)
        {
            int n;
            // Only typed numbers arrive here, because ShowRecord's own write is ignored through
            // showingRecord. Typing 0 shows record 1 and writes 1 back into the box.
            if (!showingRecord && Int32.TryParse(textBoxDataDisplayRecordNumber.Text, out n))
                ShowRecord(n);
        }

        // The Data Display tab shows the current record again when it is opened, as the data file
        // may have changed.
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl.SelectedTab == tabPageDataDisplay)
                ShowRecord(CurrentRecordNumber());
        }

        private void dataGridViewDataDisplay_KeyPress(object sender, KeyPressEventArgs e)
        {
            dataDisplaySearch.KeyPress(e);
        }

        private void dataGridViewDataDisplay_KeyDown(object sender, KeyEventArgs e)
        {
            dataDisplaySearch.KeyDown(e);
        }

        // A click ends the search.
        private void dataGridViewDataDisplay_MouseDown(object sender, MouseEventArgs e)
        {
            dataDisplaySearch.Show("");
        }

        private void dataGridViewDataDisplay_Sorted(object sender, EventArgs e)
        {
            KeepCurrentRowInView(dataGridViewDataDisplay);
        }

        #endregion

        /// <summary>
        /// Type-to-search in a list: typing extends the term, Backspace shortens it and Escape
        /// clears it. The term shows in its box, and select picks the first item starting with it.
        /// </summary>
        private class TypeSearch
        {
            /// <summary>
            /// The term typed so far, always mirrored in the box's text.
            /// </summary>
            private String term = "";
            private TextBox box;
            private Action<String> select;

            public TypeSearch(TextBox box, Action<String> select)
            {
                this.box = box;
                this.select = select;
            }

            public void KeyPress(KeyPressEventArgs e)
            {
                // Control characters, including Backspace and Escape, are left to KeyDown.
                if (Char.IsControl(e.KeyChar))
                    return;
                Show(term + e.KeyChar);
                // Handled stops the list from acting on the key itself. Typing a then g gives the
                // term "ag" and selects the first item starting with it.
                e.Handled = true;
            }

            public void KeyDown(KeyEventArgs e)
            {
                // Backspace and Escape are taken only while a term exists; with an empty term they
                // go to the list as usual.
                if (e.KeyCode == Keys.Back && term.Length > 0)
                    Show(term.Substring(0, term.Length - 1));
                else if (e.KeyCode == Keys.Escape && term.Length > 0)
                    Show("");
                else
                    return;
                e.Handled = true;
            }

            public void Show(String newTerm)
            {
                term = box.Text = newTerm;
                // An empty term only clears the box; nothing is selected.
                if (term != "")
                    select(term);
            }
        }

        // Makes the first row whose name (first column) starts with the term the selected one.
        private static void SelectGridRow(DataGridView grid, String term)
        {
            foreach (DataGridViewRow row in grid.Rows)
            {
                // Convert.ToString turns a null cell into an empty string, which matches only an
                // empty term.
                if (Convert.ToString(row.Cells[0].Value).StartsWith(term, StringComparison.OrdinalIgnoreCase))
                {
                    // Setting CurrentCell also scrolls the row into view.
                    grid.CurrentCell = row.Cells[0];
                    grid.ClearSelection();
                    row.Selected = true;
                    return;
                }
            }
        }
    }
}
