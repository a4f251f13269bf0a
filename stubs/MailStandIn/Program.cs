// Stands in for the mail server of the email gateway (see MailStandIn.cs): SMTP and IMAP on 127.0.0.1.
// Usage: dotnet build stubs/MailStandIn && mono stubs/MailStandIn/bin/Debug/net48/MailStandIn.exe
//          [folder] [smtp port] [imap port] [user] [password]      (defaults: ./mail 2525 1143)
// Point [EMAIL_GATEWAY] SMTPServer/IMAPServer at 127.0.0.1 with these ports, TLS and SSL off.
using System;
using System.Threading;

namespace StandIns
{
    static class Program
    {
        static void Main(string[] args)
        {
            string folder = args.Length > 0 ? args[0] : "mail";
            int smtp = args.Length > 1 ? int.Parse(args[1]) : 2525;
            int imap = args.Length > 2 ? int.Parse(args[2]) : 1143;
            using (var server = new MailStandIn(folder, smtp, imap, args.Length > 3 ? args[3] : "", args.Length > 4 ? args[4] : ""))
            {
                server.log = text => Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + text);
                Console.WriteLine("Mail stand-in: SMTP 127.0.0.1:" + server.smtp_port + ", IMAP 127.0.0.1:" + server.imap_port + ", messages in " + server.folder);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
