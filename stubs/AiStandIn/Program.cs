// Stands in for the AI service (see AiStandIn.cs): runs the stand-in on 127.0.0.1.
// Usage: dotnet build stubs/AiStandIn && mono stubs/AiStandIn/bin/Debug/net48/AiStandIn.exe [port]   (default 8088)
// The program's [AI] EndpointURL defaults to http://127.0.0.1:8088/v1/chat/completions.
using System;
using System.Threading;

namespace StandIns
{
    static class Program
    {
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8088;
            using (var server = new AiStandIn(port))
            {
                server.log = text => Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + text);
                Console.WriteLine("AI stand-in on " + server.url);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
