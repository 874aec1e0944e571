/*
 * Drives the Run Edits button of a ConfigForm opened through ConfigFormTests' window helper with a
 * sample config. It then checks the count boxes, the text, CSV and Word reports, and the run
 * database the form leaves behind. Runs finish on a background worker, so RunEdits pumps the
 * message loop until the button's caption is "Run Edits" again. CloseNextDialog starts a WinForms
 * timer before the action that shows a modal dialog, then closes the dialog or drives it. Several
 * tests change controls between runs to check options on the same form, and Dispose tears the
 * window down.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using geplus5;
using Xunit;
using static Tests.ConfigFormTests;

namespace Tests
{
    /// <summary>
    /// Run Edits through the window and its background worker, the run database, Reports > Print
    /// Previous EDITS Run, and About.
    /// </summary>
    public class RunEditsTests : IDisposable
    {
        /// <summary>
        /// Helper from ConfigFormTests that opens the forms; it is disposed with this class.
        /// </summary>
        readonly ConfigFormTests window = new ConfigFormTests();

        public void Dispose()
        {
            window.Dispose();
        }

        ConfigForm Open(string dataFile, string reportExtension)
        {
            // SampleConfig comes from ConfigFormTests through the using static.
            Config config = SampleConfig(dataFile);
            config.editSetTags.Add("ES_PAT");
            config.reportFileName = TestData.TempFile(reportExtension);
            // The extension's position is cast to ReportFormat, so ".txt" gives 0, ".csv" 1 and
            // ".docx" 2; this relies on the enum having that order.
            config.reportFormat = (ReportFormat)Array.IndexOf(new[] { ".txt", ".csv", ".docx" }, reportExtension);
            config.reportIdentifiers.Add(20);
            return window.Open(config);
        }

        // Clicks Run Edits and waits until the worker has finished.
        static void RunEdits(ConfigForm form)
        {
            Button run = Find<Button>(form, "buttonRunEdits");
            run.PerformClick();
            // At most 3000 waits of 10 ms, about 30 seconds. DoEvents lets the worker's completion
            // reach the UI thread and change the caption back.
            for (int i = 0; i < 3000 && run.Text != "Run Edits"; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // On timeout this fails, rather than letting the next run start while the worker is
            // still busy.
            Assert.Equal("Run Edits", run.Text);
        }

        static string Report(ConfigForm form)
        {
            return Find<TextBox>(form, "textBoxReportFileName").Text;
        }

        static string Errors(ConfigForm form)
        {
            // Records with errors and errors reported, joined as "1/1".
            return Find<TextBox>(form, "textBoxRecordsWithErrors").Text + "/" + Find<TextBox>(form, "textBoxErrorsReported").Text;
        }

        // Closes the next dialog after taking its caption, or hands it to act.
        static string CloseNextDialog(Action start, Action<Form> act = null)
        {
            string caption = null;
            // A WinForms timer ticks on the UI thread, so it still fires while start is blocked
            // inside the modal dialog's loop.
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 300 })
            {
                timer.Tick += (s, e) =>
                {
                    // The newest modal form is the dialog. A tick before it appears returns and
                    // waits for the next tick, 300 ms later.
                    Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                    if (dialog == null)
                        return;
                    // Stopped first, so the dialog is handled once even if act keeps it open.
                    timer.Stop();
                    caption = dialog.Text;
                    if (act != null)
                        act(dialog);
                    else
                        dialog.Close();
                };
                timer.Start();
                // If start returns without showing a modal dialog, caption stays null; leaving the
                // using disposes the timer.
                start();
            }
            return caption;
        }

        [Fact]
        public void FlatRun_ReportsTheFailingRecordInTextCsvAndWord()
        {
            ConfigForm form = Open(TestData.FlatFile, ".txt");
            RunEdits(form);
            // Of the four records processed, one has errors and one message is reported.
            Assert.Equal("1/1", Errors(form));
            Assert.Equal("4", Find<TextBox>(form, "textBoxRecordsProcessed").Text);
            Assert.Equal(100, Find<ProgressBar>(form, "progressBarRunEDITS").Value);
            string text = File.ReadAllText(Report(form));
            Assert.Contains("Record 3  Patient ID Number = 00000002", text);
            Assert.Contains("N0002  Primary Site, Date of Diagnosis (NAACCR)  Primary Site and Date of Diagnosis must not be blank", text);

            // Switching the format makes the next run write a report with the new extension, as
            // the EndsWith check shows.
            Find<ComboBox>(form, "comboBoxReportFormat").SelectedIndex = 1;
            RunEdits(form);
            Assert.EndsWith(".csv", Report(form));
            // The edit name contains a comma, so the CSV quotes it.
            Assert.Contains(",N0002,\"Primary Site, Date of Diagnosis (NAACCR)\",", File.ReadAllText(Report(form)));

            Find<ComboBox>(form, "comboBoxReportFormat").SelectedIndex = 2;
            RunEdits(form);
            using (WordprocessingDocument doc = WordprocessingDocument.Open(Report(form), false))
                Assert.Contains("Record 3  Patient ID Number = 00000002", doc.MainDocumentPart.Document.Body.InnerText);

            // lastRunDatabase is the SQLite file the form wrote for this run; editrun holds
            // key/value rows.
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + form.lastRunDatabase))
            {
                conn.Open();
                SQLiteCommand cmd = new SQLiteCommand("SELECT value FROM editrun WHERE key = @key", conn);
                cmd.Parameters.AddWithValue("@key", "Total Messages");
                // ExecuteScalar returns the string "1", so the value is stored as text.
                Assert.Equal("1", cmd.ExecuteScalar());
            }
        }

        [Fact]
        public void XmlRun_GivesTheSameCounts()
        {
            ConfigForm form = Open(TestData.XmlFile, ".txt");
            RunEdits(form);
            Assert.Equal("1/1", Errors(form));
            Assert.Contains("Record 3  Patient ID Number = 00000002", File.ReadAllText(Report(form)));
        }

        [Fact]
        public void Options_ChangeTheRun()
        {
            // Record 3 without a Date of Diagnosis either: N0002's fields are all empty there.
            string data = TestData.TempFile(".txt");
            // Replaces the eight characters from index 37 of the third line (record 3) with spaces
            // and keeps every other line as it is.
            File.WriteAllLines(data, File.ReadAllLines(TestData.FlatFile).Select((r, i) => i == 2 ? r.Substring(0, 37) + "        " + r.Substring(45) : r));
            ConfigForm form = Open(data, ".txt");
            RunEdits(form);
            // With the blanked field, record 3 still fails once.
            Assert.Equal("1/1", Errors(form));

            Find<CheckBox>(form, "checkBoxSkipEmpty").Checked = true;
            RunEdits(form);
            // With skip-empty on, the edit whose fields are all empty is not reported.
            Assert.Equal("0/0", Errors(form));
            Find<CheckBox>(form, "checkBoxSkipEmpty").Checked = false;

            // Ending at record 2 stops before the failing record 3.
            Find<TextBox>(form, "textBoxEndRecord").Text = "2";
            RunEdits(form);
            Assert.Equal("0/0", Errors(form));
            Find<TextBox>(form, "textBoxEndRecord").Text = "";

            Find<CheckBox>(form, "checkBoxEditOptionSuppressEditAll").Checked = true;
            Find<CheckBox>(form, "chkSkipErrorReport").Checked = true;
            RunEdits(form);
            Assert.Equal("0/0", Errors(form));
            // With both options set, no report file is written.
            Assert.False(File.Exists(Report(form)));
        }

        [Fact]
        public void RunThatIsNotReady_SaysWhatIsMissing()
        {
            ConfigForm form = window.Open(new Config());
            // MissingForRun names each missing input in one sentence; an empty Config lacks them
            // all.
            Assert.Equal("To run the edits, choose a metafile, a record layout and at least one edit set, a data file, a report file name.", form.MissingForRun());
            // Clicking Run while not ready shows a dialog captioned with the program name instead
            // of starting a run.
            Assert.Equal("geplus5", CloseNextDialog(() => Find<Button>(form, "buttonRunEdits").PerformClick()));
        }

        [Fact]
        public void PreviousRun_ShowsItsSummaryAndPrintsIt()
        {
            ConfigForm form = Open(TestData.FlatFile, ".txt");
            RunEdits(form);
            // CreateReport shows a modal file dialog. The act types the run database into its
            // visible editable combo box and clicks Open, stripping "&" because the mnemonic
            // marker is part of the caption.
            CloseNextDialog(() => Reporting.CreateReport(form), dialog =>
            {
                ComboBox name = AllControls(dialog).OfType<ComboBox>().First(c => c.Visible && c.DropDownStyle == ComboBoxStyle.DropDown);
                name.Text = form.lastRunDatabase;
                AllControls(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
            });
            // The previous-run form opens as an MDI child of the run form's parent, and only one
            // is expected.
            PrintPreviousEDITSRunForm previous = form.MdiParent.MdiChildren.OfType<PrintPreviousEDITSRunForm>().Single();
            Assert.Equal(1, previous.numErrorRecords);
            Assert.Equal(1, previous.numMessages);
            // The default report name is the data file of that run.
            Assert.Equal(TestData.FlatFile, previous.defaultReportName);

            string printed = TestData.TempFile(".txt");
            previous.PrintTo(printed);
            Assert.Contains("Data File: " + TestData.FlatFile, File.ReadAllText(printed));
            Assert.Contains("Records with errors: 1    Error messages: 1", File.ReadAllText(printed));
        }

        static System.Collections.Generic.IEnumerable<Control> AllControls(Control parent)
        {
            // Flattens the control tree depth-first, each parent before its children, so nested
            // dialog controls are found.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c)));
        }

        [Fact]
        public void About_ShowsTheProgramsName()
        {
            ConfigForm form = window.Open(new Config());
            // The handler is private, so it is invoked through reflection with a null sender.
            string caption = CloseNextDialog(() => form.GetType().GetMethod("buttonAboutForm_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty }));
            Assert.Equal("About geplus5", caption);
        }
    }
}
