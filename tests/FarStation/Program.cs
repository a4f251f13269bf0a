// A station of the two-station tests (tests/VmailLinkTests.cs): the program's core
// (RadioChat.exe) started in a process and run folder of its own, as the program starts it,
// with a callsign and the modem stand-in's ports, and connected to the modem. With a callsign to
// call, it puts a VMail for that station in its outbox and calls it. It prints READY and stays up
// until its standard input closes.
// Usage: mono FarStation.exe <run folder> <callsign> <modem command port> <modem KISS port>
//        [<callsign to call> <VMail subject> <VMail text>]
using System;
using System.Threading;

namespace FarStation
{
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            string dir = args[0].EndsWith("/") ? args[0] : args[0] + "/";
            VarAC.VarAC.start_up(dir, "");
            var ini = new VarAC.IniFile(VarAC.VarAC.varac_ini_file);
            ini.Write("Mycall", args[1], "MY_INFO");
            ini.Write("MyFullCall", args[1], "MY_INFO");
            ini.Write("VarahfMainPort", args[2], "VARAHF_CONFIG");
            ini.Write("VarahfMainKissPort", args[3], "VARAHF_CONFIG");
            VarAC.VarAC.load_settings();
            var core = new VarAC.VarAC();
            core.modem_connect();
            Console.WriteLine(VarAC.VarAC.vara_connected_to_modem ? "READY" : "NO MODEM");
            if (args.Length > 6)
            {
                VarAC.VarAC.store_vmail(new VarAC.VarAC.vmail_item { folder_id = 3, vmail_from = args[1], vmail_to = args[4], subject = args[5], msg = args[6] });
                // The other station registers with the modem a moment after it printed READY.
                for (int i = 0; i < 20 && !VarAC.VarAC.link_connect(args[4]); i++) Thread.Sleep(500);
            }
            Console.In.ReadToEnd();
            VarAC.VarAC.link_disconnect();
            Thread.Sleep(500);
            core.modem_disconnect();
            return 0;
        }
    }
}
