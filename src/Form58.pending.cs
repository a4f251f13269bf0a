// Build stand-ins for the cluster view (Form60), the compose window (Form12) and the
// broadcast window's size limits (Form23), which the console's first-commit code names.
// The real windows are written on another branch; the project file compiles this file
// only while none of Form60.cs, Form12.cs, Form23.cs exists, so it drops out by itself.
namespace VarAC
{
    public class Form60 : System.Windows.Forms.Form { }

    public class Form12 : System.Windows.Forms.Form
    {
        public Form12(params object[] args) { }
    }

    public class Form23
    {
        public static int broadcast_vara_char_limit_cf = 100;
        public static int broadcast_vara_char_limit_other = 500;
        public static int broadcast_pactor_char_limit_cf = 80;
        public static int broadcast_pactor_char_limit_other = 250;
    }
}
