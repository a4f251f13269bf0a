// The far station of the two-station tests (tests/VmailLinkTests.cs): the program's core
// (RadioChat.exe) started in a process and run folder of its own, as the program starts it,
// with a callsign and the modem stand-in's ports, and connected to the modem. It prints READY
// and stays up until its standard input closes.
// Usage: mono FarStation.exe <run folder> <callsign> <modem command port> <modem KISS port>
using System;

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
            Console.In.ReadToEnd();
            core.modem_disconnect();
            return 0;
        }
    }
}
