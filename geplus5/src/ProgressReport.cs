/*
 * Keeps the counters of a record-processing run and copies them into a progress bar and four text
 * boxes. The caller sets the public fields, then calls UpdateProgressBar to refresh the controls.
 * Any exception during the update is shown in a message box rather than thrown.
 */
using System;
using System.Windows.Forms;

namespace geplus5
{
    public class ProgressReport
    {
        public int errorRecords;
        public int processedRecords;
        public int totalRecords;
        public int errors;
        public double timeLeft;

        public ProgressReport()
        {
            // timeLeft is left out here, but as a double field it already starts at 0.
            this.totalRecords = this.processedRecords = this.errorRecords = this.errors = 0;
        }

        public void UpdateProgressBar(ProgressBar progressBarRunEDITS, TextBox textBoxRecordsProcessed, TextBox textBoxRecordsWithErrors, TextBox textBoxErrorsReported, TextBox textBoxTimeRemaining)
        {
            try
            {
                // The bar shows the share of the records processed, so 50 of 200 shows 25; with
                // totalRecords at 0 it shows 0.
                double percentage = this.totalRecords > 0 ? 100.0 * this.processedRecords / this.totalRecords : 0;

                // The cast truncates, so 2 of 3 records (66.67) shows 66. A value outside the
                // bar's Minimum–Maximum range throws, which the catch below reports.
                progressBarRunEDITS.Value = (int)percentage;

                textBoxRecordsProcessed.Text = this.processedRecords.ToString();

                textBoxRecordsWithErrors.Text = this.errorRecords.ToString();

                textBoxErrorsReported.Text = this.errors.ToString();

                var runtime = "";

                // timeLeft is read as seconds.
                var time_left = TimeSpan.FromSeconds(this.timeLeft);
                
                // The day part appears only from one day on, so 90061 seconds shows
                // 1d:01h:01m:01s, while 3725 shows 01h:02m:05s.
                if (time_left.Days > 0)
                    runtime = string.Format("{0}d:{1:00}h:{2:00}m:{3:00}s", time_left.Days, time_left.Hours, time_left.Minutes, time_left.Seconds);
                else
                    runtime = string.Format("{0:00}h:{1:00}m:{2:00}s", time_left.Hours, time_left.Minutes, time_left.Seconds);
                    
                textBoxTimeRemaining.Text = runtime;
            }
            catch(Exception exceptionInfo)
            {
                MessageBox.Show(exceptionInfo.Message);
            }
        }
    }
}
