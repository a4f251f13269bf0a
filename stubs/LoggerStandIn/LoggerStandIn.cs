// Stands in for a logger program (the [QSO_LOGGING] LoggerApp the settings name, reached over
// TCP or UDP at LoggerAppIP:LoggerAppPort): it listens on 127.0.0.1 on one port, TCP and UDP
// both, and appends every record it receives to a file, one per line.
// Run: mono LoggerStandIn.exe <port> <file>   (defaults 2333 and logger_received.adi)
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

static class LoggerStandIn
{
    static readonly object file_lock = new object();
    static string file;

    static void Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : 2333;
        file = args.Length > 1 ? args[1] : "logger_received.adi";
        UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
        TcpListener tcp = new TcpListener(IPAddress.Loopback, port);
        tcp.Start();
        Console.WriteLine("Logger stand-in on 127.0.0.1:" + port + " (TCP and UDP), writing to " + file);
        new Thread(() =>
        {
            while (true)
            {
                IPEndPoint from = null;
                byte[] data = udp.Receive(ref from);
                append("UDP", Encoding.UTF8.GetString(data));
            }
        }) { IsBackground = true }.Start();
        while (true)
        {
            TcpClient client = tcp.AcceptTcpClient();
            new Thread(() =>
            {
                using (client)
                using (StreamReader reader = new StreamReader(client.GetStream(), Encoding.UTF8))
                {
                    append("TCP", reader.ReadToEnd());
                }
            }) { IsBackground = true }.Start();
        }
    }

    static void append(string how, string text)
    {
        text = text.Trim();
        if (text == "") return;
        lock (file_lock) File.AppendAllText(file, text + Environment.NewLine);
        Console.WriteLine(how + ": " + text);
    }
}
