using System;
using System.Windows.Forms;

namespace Interlight {
    static class Program {
        /// <summary>
        /// The message loop has no main form: Form1 ends the program itself when its last window
        /// closes, and closing one window leaves the others open.
        /// </summary>
        [STAThread]
        static void Main(string[] args) {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Form1 form = new Form1(args);
            // Form1 closes itself at once when the user declines to close another instance.
            if (!form.IsDisposed) {
                form.Show();
                Application.Run();
            }
        }
    }
}
