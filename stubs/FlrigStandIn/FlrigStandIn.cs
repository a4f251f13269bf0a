// Stands in for flrig, the rig-control program whose XML-RPC server ([RIG_FLRIG_CONFIG]
// FlrigHost:FlrigPort) the settings window and the core call. It keeps the rig's frequency, PTT
// and mode and answers rig.set_vfo, rig.get_vfo, rig.set_ptt, rig.get_ptt, rig.set_mode,
// rig.get_mode and rig.tune; every change is printed on the console.
// Run: mono FlrigStandIn.exe 12345      (http://127.0.0.1:12345/)
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Xml;

/// <summary>
/// Serves requests one at a time, reading each body as a single XML-RPC methodCall and using only
/// its first parameter; unlike flrig, which drives a radio, it only keeps frequency, PTT and mode
/// in memory and hands back the last values set, rig.tune just prints its argument, and any
/// exception, such as bad XML or an unknown method, answers with fault code 1.
/// </summary>
static class FlrigStandIn
{
    static double freq = 14105000;
    static int ptt;
    static string mode = "USB";

    static void Main(string[] args)
    {
        string port = args.Length > 0 ? args[0] : "12345";
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        Console.WriteLine("flrig stand-in on http://127.0.0.1:" + port + "/");
        while (true)
        {
            HttpListenerContext context = listener.GetContext();
            string body;
            using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }
            string answer;
            try
            {
                answer = "<params><param><value>" + call(body) + "</value></param></params>";
            }
            catch (Exception ex)
            {
                answer = "<fault><value><struct><member><name>faultCode</name><value><int>1</int></value></member>" +
                         "<member><name>faultString</name><value><string>" + SecurityElement.Escape(ex.Message) + "</string></value></member></struct></value></fault>";
            }
            byte[] bytes = Encoding.UTF8.GetBytes("<?xml version=\"1.0\"?>\n<methodResponse>" + answer + "</methodResponse>");
            context.Response.ContentType = "text/xml";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.OutputStream.Close();
        }
    }

    // One methodCall: its method name and first parameter; the answer is an XML-RPC value.
    static string call(string body)
    {
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(body);
        string method = doc.SelectSingleNode("/methodCall/methodName").InnerText.Trim();
        XmlNode param = doc.SelectSingleNode("/methodCall/params/param/value");
        string arg = param != null ? param.InnerText.Trim() : "";
        switch (method)
        {
            case "rig.set_vfo":
                freq = double.Parse(arg, CultureInfo.InvariantCulture);
                Console.WriteLine("FREQ " + freq.ToString("0", CultureInfo.InvariantCulture));
                return "<i4>0</i4>";
            case "rig.get_vfo":
                return "<string>" + freq.ToString("0", CultureInfo.InvariantCulture) + "</string>";
            case "rig.set_ptt":
                ptt = int.Parse(arg, CultureInfo.InvariantCulture) != 0 ? 1 : 0;
                Console.WriteLine("PTT " + (ptt == 1 ? "ON" : "OFF"));
                return "<i4>0</i4>";
            case "rig.get_ptt":
                return "<i4>" + ptt + "</i4>";
            case "rig.set_mode":
                mode = arg;
                Console.WriteLine("MODE " + mode);
                return "<i4>0</i4>";
            case "rig.get_mode":
                return "<string>" + SecurityElement.Escape(mode) + "</string>";
            case "rig.tune":
                Console.WriteLine("TUNE " + arg);
                return "<i4>0</i4>";
        }
        throw new Exception("unknown method " + method);
    }
}
