/*
 * Lets the user pick a SQLite .db file from the "EDITS Databases" folder beside the executable,
 * reads the first two columns of every row in its editrun table as key/value strings, and passes
 * those rows and three values taken from them to a new PrintPreviousEDITSRunForm shown as an MDI
 * child.
 */
using System.Data.SQLite;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;

namespace geplus5
{
    public static class Reporting
    {
        public static void CreateReport(Form parentForm)
        {
            // This name is kept only when no row has the key "Data File".
            string rptName = "default_rpt.txt";
            string databaseFolder = Path.GetDirectoryName(Application.ExecutablePath);
            databaseFolder = Path.Combine(databaseFolder, "EDITS Databases");
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.InitialDirectory = databaseFolder;
            dialog.Filter = "Report databases *.db|*.db";
            // Cancelling the dialog returns before any database is opened.
            if (dialog.ShowDialog() != DialogResult.OK)
                return;

            string dbSource = dialog.FileName;
            int totErrors = 0, totErrMsg = 0;
            List<List<string>> dbList = new List<List<string>>();

            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + @dbSource + ""))
            {
                conn.Open();
                string stm = "SELECT * from editrun;";
                using (SQLiteCommand cmd = new SQLiteCommand(stm, conn))
                {
                    SQLiteDataReader rdr = cmd.ExecuteReader();
                    while (rdr.Read())
                    {
                        List<string> dbRow = new List<string>();
                        string dbKey = rdr[0].ToString();
                        string dbVal = rdr[1].ToString();
                        dbRow.Add(dbKey);
                        dbRow.Add(dbVal);
                        dbList.Add(dbRow);
                        // If a key appears more than once, the value from the last row read wins.
                        if (dbKey == "Data File")
                            rptName = dbVal;

                        // int.Parse throws if the stored value is not an integer.
                        if (dbKey == "Total Error Records")
                            totErrors = int.Parse(dbVal);

                        if (dbKey == "Total Messages")
                            totErrMsg = int.Parse(dbVal);
                    }
                    rdr.Close();
                }
            }

            PrintPreviousEDITSRunForm runForm = new PrintPreviousEDITSRunForm();
            runForm.Text = "Print Previous EDITS Run - " + dialog.FileName;
            runForm.dbfilename = dialog.FileName;
            runForm.defaultReportName = rptName;
            runForm.runSummary = dbList;
            runForm.numErrorRecords = totErrors;
            runForm.numMessages = totErrMsg;

            // If parentForm is itself an MDI child, the new form joins the same container as a
            // sibling; otherwise parentForm is used as the container.
            if (parentForm.MdiParent != null)
                runForm.MdiParent = parentForm.MdiParent;
            else
                runForm.MdiParent = parentForm;

            runForm.Show();
        }
    }
}
