using System;
using System.Windows.Forms;

namespace VarAC
{
    static class Program
    {
        /// <summary>
        /// The program's start: runs the core window, which opens the console.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            VarAC core = new VarAC();
            // Under Mono an error raised in the console's own loop (a key pre-processed for a
            // message box that has closed) leaves Application.Run: it is logged like a window's
            // error and the loop goes on.
            while (!core.IsDisposed)
            {
                try
                {
                    Application.Run(core);
                    return;
                }
                catch (Exception ex)
                {
                    VarAC.log_window_error(null, new System.Threading.ThreadExceptionEventArgs(ex));
                }
            }
        }
    }
}
