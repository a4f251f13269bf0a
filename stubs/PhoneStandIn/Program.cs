// Stands in for the phone app (see PhoneStandIn.cs): pairs with a station from its QR code text.
// Usage: dotnet build stubs/PhoneStandIn && mono stubs/PhoneStandIn/bin/Debug/net48/PhoneStandIn.exe <qr-text-or-file> [code]
//   <qr-text-or-file>: the QR code's JSON text (as Form62 encodes it), or a file holding it;
//                      read the QR from a screenshot with any QR reader, or from the test's log.
//   [code]:            a pairing code to present instead of the one in the QR (to try a wrong one).
// Prints each request and the answer; exit code 0 when paired and the status was read.
using System;
using System.IO;

namespace StandIns
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("usage: PhoneStandIn.exe <qr-text-or-file> [code]");
                return 2;
            }
            string text = File.Exists(args[0]) ? File.ReadAllText(args[0]) : args[0];
            PhoneStandIn phone = PhoneStandIn.from_qr(text);
            if (args.Length > 1) phone.code = args[1];
            int status = phone.pair();
            string station = status == 200 ? phone.status() : "";
            Console.Write(phone.log_text);
            Console.WriteLine(status == 200 ? "paired with " + phone.station : "not paired (" + status + ")");
            return status == 200 && station != "" ? 0 : 1;
        }
    }
}
