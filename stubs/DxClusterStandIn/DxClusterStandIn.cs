// Stands in for a DX cluster node reached over telnet ([QSO_LOGGING] DxClusterHost:DxClusterPort),
// where the settings window's DX-cluster test (Form19) posts a spot. It asks for the callsign
// ("login:"), and for a password when started with one, then takes "DX <call> <freq> <comment>"
// lines: each spot is appended to a file and sent back as the cluster's "DX de" spot line.
// Run: mono DxClusterStandIn.exe 7300 spots.txt [password]      (127.0.0.1:7300)
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

static class DxClusterStandIn
{
    static readonly object file_lock = new object();
    static string file;
    static string password = "";

    static void Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : 7300;
        file = args.Length > 1 ? args[1] : "dxcluster_spots.txt";
        if (args.Length > 2) password = args[2];
        TcpListener listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine("DX cluster stand-in on 127.0.0.1:" + port + ", spots to " + file);
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            new Thread(() => session(client)) { IsBackground = true }.Start();
        }
    }

    static void session(TcpClient client)
    {
        using (client)
        {
            try
            {
                NetworkStream stream = client.GetStream();
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                StreamWriter writer = new StreamWriter(stream, Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
                writer.Write("Welcome to the stand-in DX cluster node\r\n\r\nlogin: ");
                string call = (reader.ReadLine() ?? "").Trim().ToUpper();
                if (call == "") return;
                if (password != "")
                {
                    writer.Write("password: ");
                    if ((reader.ReadLine() ?? "").Trim() != password)
                    {
                        writer.WriteLine("Sorry, wrong password");
                        return;
                    }
                }
                Console.WriteLine("Login " + call);
                writer.WriteLine("Hello " + call + ", this is the stand-in cluster");
                writer.Write(call + " de STANDIN > ");
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    line = line.Trim();
                    if (line.Equals("bye", StringComparison.OrdinalIgnoreCase) || line.Equals("quit", StringComparison.OrdinalIgnoreCase)) return;
                    if (line.StartsWith("DX ", StringComparison.OrdinalIgnoreCase))
                    {
                        writer.WriteLine(spot(call, line.Substring(3).Trim()));
                    }
                    else if (line != "")
                    {
                        writer.WriteLine("Unknown command: " + line);
                    }
                    writer.Write(call + " de STANDIN > ");
                }
            }
            catch (IOException)
            {
                // The client went away.
            }
        }
    }

    // "DX <dx call> <freq kHz> <comment>": logged, and answered as "DX de <spotter>: freq call comment time".
    static string spot(string spotter, string spot_text)
    {
        string[] p = spot_text.Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
        string dx_call = p.Length > 0 ? p[0] : "";
        string freq = p.Length > 1 ? p[1] : "";
        string comment = p.Length > 2 ? p[2] : "";
        lock (file_lock)
        {
            File.AppendAllText(file, DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + " " + spotter + ": DX " + spot_text + Environment.NewLine);
        }
        Console.WriteLine("Spot from " + spotter + ": DX " + spot_text);
        string comment_field = comment.Length > 30 ? comment.Substring(0, 30) : comment;
        return ("DX de " + spotter + ":").PadRight(16) + freq.PadLeft(10) + "  " + dx_call.PadRight(12) + comment_field.PadRight(31) + DateTime.UtcNow.ToString("HHmm", CultureInfo.InvariantCulture) + "Z";
    }
}
