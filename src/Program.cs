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
            Application.Run(new VarAC());
        }
    }
}
