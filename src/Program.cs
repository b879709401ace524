using System;
using System.Windows.Forms;

namespace Obsalin
{
    public static class Program
    {
        /// <summary>
        /// WinForms needs a single-threaded apartment for its dialogs and clipboard.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(MainWindow());
        }

        /// <summary>
        /// The tests build the window through this too. Each call starts from default settings.
        /// </summary>
        public static FrmAffittoIt MainWindow() => new FrmAffittoIt(new AppSession("AffittoIt", "Affitto.it", new AppSettings()));
    }
}
