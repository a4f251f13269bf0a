using System;
using System.Windows.Forms;


namespace VarAC
{
    /// <summary>
    /// The core window: it loads the settings and the database, keeps the program's state,
    /// and shows the console (the map window) as the program's main screen.
    /// </summary>
    public partial class VarAC : Form
    {
        public VarAC()
        {
        }
    }
}
