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
            // Fallback report name, kept only if editrun has no "Data File" row.
            string rptName = "default_rpt.txt";
            string st11 = Path.GetDirectoryName(Application.ExecutablePath);
            st11 = Path.Combine(st11, "EDITS Databases");
            OpenFileDialog ofd1 = new OpenFileDialog();
            ofd1.InitialDirectory = st11;
            ofd1.Filter = "Report databases *.db|*.db";
            if (ofd1.ShowDialog() != DialogResult.OK)
                return;

            string dbSource = ofd1.FileName;
            int totErrors = 0, totErrMsg = 0;
            List<List<string>> dbList = new List<List<string>>();

            // Opening a path that holds no database creates an empty file, so the query below then
            // fails on the missing editrun table.
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + @dbSource + ""))
            {
                conn.Open();
                string stm = "SELECT * from editrun;";
                using (SQLiteCommand cmd = new SQLiteCommand(stm, conn))
                {
                    SQLiteDataReader rdr = cmd.ExecuteReader();
                    while (rdr.Read())
                    {
                        List<string> sl1 = new List<string>();
                        // Only the first two columns are read, as key and value; every row is kept
                        // in dbList in read order.
                        string dbKey = rdr[0].ToString();
                        string dbVal = rdr[1].ToString();
                        sl1.Add(dbKey);
                        sl1.Add(dbVal);
                        dbList.Add(sl1);
                        if (dbKey == "Data File")
                            rptName = dbVal;

                        if (dbKey == "Total Error Records")
                            totErrors = int.Parse(dbVal);

                        if (dbKey == "Total Messages")
                            totErrMsg = int.Parse(dbVal);
                    }
                    rdr.Close();
                }
            }

            PrintPreviousEDITSRunForm f2 = new PrintPreviousEDITSRunForm();
            f2.Text = "Print Previous EDITS Run - " + ofd1.FileName;
            f2.dbfilename = ofd1.FileName;
            f2.defaultReportName = rptName;
            f2.runSummary = dbList;
            f2.numErrorRecords = totErrors;
            f2.numMessages = totErrMsg;

            // Attaches the form to the enclosing MDI parent when parentForm is itself a child,
            // otherwise to parentForm; setting MdiParent to a form that is not an MDI container
            // throws.
            if (parentForm.MdiParent != null)
                f2.MdiParent = parentForm.MdiParent;
            else
                f2.MdiParent = parentForm;

            f2.Show();
        }
    }
}
