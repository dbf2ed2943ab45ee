using System;
using System.Windows.Forms;

namespace XsltDbClient {
    static class Program {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            // Must run before any window is created, or it throws.
            Application.SetCompatibleTextRenderingDefault(false);
            // Returns only after Form1 closes.
            Application.Run(new Form1());
        }
    }
}
