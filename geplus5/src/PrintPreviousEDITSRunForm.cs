/*
 * Displays an earlier run's summary rows and its error-record and message totals in a window, and
 * can write the same content to a text file. The caller fills the public fields before the form
 * loads. OnLoad copies runSummary into the list and builds the totals line. PrintTo writes
 * dbfilename, each row joined with ": " and that same totals line.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace geplus5
{
    /// <summary>
    /// Shows the summary of an earlier run, which Reporting.CreateReport reads from the run's
    /// database, with its two totals, and prints them to a text file.
    /// </summary>
    public class PrintPreviousEDITSRunForm : Form
    {
        public String dbfilename;
        public String defaultReportName;
        public List<List<string>> runSummary = new List<List<string>>();
        public int numErrorRecords;
        public int numMessages;

        private ListView listViewSummary = new ListView();
        private Label labelTotals = new Label();
        private Button buttonPrint = new Button();

        public PrintPreviousEDITSRunForm()
        {
            Size = new System.Drawing.Size(640, 400);
            listViewSummary.View = View.Details;
            listViewSummary.FullRowSelect = true;
            listViewSummary.Columns.Add("Item", 180);
            listViewSummary.Columns.Add("Value", 420);
            listViewSummary.Dock = DockStyle.Fill;
            labelTotals.Dock = DockStyle.Top;
            labelTotals.Height = 24;
            buttonPrint.Text = "Print to File...";
            buttonPrint.Dock = DockStyle.Bottom;
            buttonPrint.Click += new EventHandler(buttonPrint_Click);
            // The Fill list is added before the docked label and button; WinForms docks the
            // last-added controls first, so the label and button take their edges and the list
            // fills what remains.
            Controls.Add(listViewSummary);
            Controls.Add(labelTotals);
            Controls.Add(buttonPrint);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            labelTotals.Text = TotalsText();
            // A row's strings fill the columns in order, first Item and then Value; cells beyond
            // the second have no column and aren't shown.
            foreach (List<string> row in runSummary)
                listViewSummary.Items.Add(new ListViewItem(row.ToArray()));
        }

        private String TotalsText()
        {
            // Shared by the window and PrintTo, so the screen and the file show the same totals.
            return "Records with errors: " + numErrorRecords + "    Error messages: " + numMessages;
        }

        internal void PrintTo(String fileName)
        {
            StringBuilder text = new StringBuilder();
            text.AppendLine("EDITS run: " + dbfilename);
            text.AppendLine();
            foreach (List<string> row in runSummary)
                text.AppendLine(String.Join(": ", row));
            text.AppendLine();
            text.AppendLine(TotalsText());
            // Replaces any existing file of that name.
            File.WriteAllText(fileName, text.ToString());
        }

        // The suggested name comes from the run's data file.
        private void buttonPrint_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Text files (*.txt)|*.txt";
            // A defaultReportName of "input.txt" suggests "input_run.txt"; a null name suggests
            // "_run.txt".
            dialog.FileName = Path.GetFileNameWithoutExtension(defaultReportName) + "_run.txt";
            // Nothing is written when the dialog is cancelled.
            if (dialog.ShowDialog() == DialogResult.OK)
                PrintTo(dialog.FileName);
        }
    }
}
