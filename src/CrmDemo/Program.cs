using System;
using System.Windows.Forms;

namespace CrmDemo
{
    static class Program
    {
        /// <summary>
        /// The main window: frmCRM shows the welcome dialog on the first run and the login dialog after it.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmCRM());
        }
    }
}
