using System;
using System.Windows.Forms;

namespace geplus5
{
    static class Program
    {
        /// <summary>
        /// geplus5.exe [config file]: an MDI parent holding one configuration window, for the
        /// config file named on the command line or a new configuration.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Form parent = new Form();
            parent.IsMdiContainer = true;
            parent.Text = Application.ProductName;
            parent.Size = new System.Drawing.Size(1040, 740);

            ConfigForm form = new ConfigForm(args.Length > 0 ? args[0] : null);
            form.MdiParent = parent;
            parent.Shown += (s, e) => form.Show();
            Application.Run(parent);
        }
    }
}
