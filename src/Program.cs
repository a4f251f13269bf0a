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
            ApplicationContext loop = new ApplicationContext(core);
            // An error raised in a handler on the console's thread is logged (Mono would otherwise
            // end the program). Under Mono an error raised in the console's own loop (a key
            // pre-processed for a message box that has closed) leaves Application.Run: while the
            // console is open it is logged the same way and the loop goes on, without showing the
            // core window again (which would take the focus); the program ends through
            // Application.Exit, which disposes the core window.
            Application.ThreadException += VarAC.log_window_error;
            while (!core.IsDisposed)
            {
                try
                {
                    Application.Run(loop);
                    return;
                }
                catch (Exception ex) when (VarAC.dashboard_map?.IsDisposed == false)
                {
                    VarAC.log_window_error(null, new System.Threading.ThreadExceptionEventArgs(ex));
                    loop = new ApplicationContext();
                }
            }
        }
    }
}
