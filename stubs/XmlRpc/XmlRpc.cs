// Stand-in for the CookComputing.XmlRpc library (XML-RPC.NET), which no package source serves here.
// It holds only what the settings window calls: [XmlRpcMethod], XmlRpcProxyGen.Create<T>(), and the
// IXmlRpcProxy Url/Timeout members. Calls are real XML-RPC over HTTP (a methodCall POSTed to Url,
// the methodResponse parsed, a fault raised as XmlRpcFaultException), as flrig's interface expects.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Text;
using System.Xml;

namespace CookComputing.XmlRpc
{
    /// <summary>
    /// Names the XML-RPC method that an interface method is sent as.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public class XmlRpcMethodAttribute : Attribute
    {
        public XmlRpcMethodAttribute(string method)
        {
            Method = method;
        }

        public string Method { get; }
    }

    /// <summary>
    /// The proxy's connection settings: the server's URL and the call timeout in milliseconds.
    /// </summary>
    public interface IXmlRpcProxy
    {
        string Url { get; set; }
        int Timeout { get; set; }
    }

    /// <summary>
    /// A fault answered by the server (its faultCode and faultString).
    /// </summary>
    [Serializable]
    public class XmlRpcFaultException : Exception
    {
        public XmlRpcFaultException(int fault_code, string fault_string)
            : base("Server returned a fault exception: [" + fault_string + "]")
        {
            FaultCode = fault_code;
            FaultString = fault_string;
        }

        protected XmlRpcFaultException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        public int FaultCode { get; }
        public string FaultString { get; }
    }

    /// <summary>
    /// Makes run-time proxies for interfaces whose methods carry [XmlRpcMethod].
    /// </summary>
    public static class XmlRpcProxyGen
    {
        /// <summary>
        /// Returns an object implementing T and IXmlRpcProxy; each call on it is sent to Url.
        /// </summary>
        public static T Create<T>()
        {
            return (T)new XmlRpcRealProxy(typeof(T)).GetTransparentProxy();
        }
    }

    /// <summary>
    /// The transparent proxy's back end: turns each interface call into an XML-RPC methodCall.
    /// </summary>
    internal class XmlRpcRealProxy : RealProxy, IRemotingTypeInfo
    {
        private readonly Type proxy_type;
        private string url = "";
        private int timeout = 100000;

        public XmlRpcRealProxy(Type type) : base(type)
        {
            proxy_type = type;
        }

        public string TypeName
        {
            get { return proxy_type.FullName; }
            set { }
        }

        /// <summary>
        /// The proxy may be cast to its own interface and to IXmlRpcProxy.
        /// </summary>
        public bool CanCastTo(Type from_type, object o)
        {
            return from_type.IsAssignableFrom(proxy_type) || from_type == typeof(IXmlRpcProxy) || from_type == typeof(object);
        }

        public override IMessage Invoke(IMessage msg)
        {
            IMethodCallMessage call = (IMethodCallMessage)msg;
            try
            {
                object result = null;
                switch (call.MethodName)
                {
                    case "set_Url": url = (string)call.Args[0]; break;
                    case "get_Url": result = url; break;
                    case "set_Timeout": timeout = (int)call.Args[0]; break;
                    case "get_Timeout": result = timeout; break;
                    case "GetType": result = proxy_type; break;
                    case "ToString": result = proxy_type.FullName; break;
                    case "GetHashCode": result = GetHashCode(); break;
                    case "Equals": result = ReferenceEquals(GetTransparentProxy(), call.Args[0]); break;
                    default:
                        MethodInfo method = (MethodInfo)call.MethodBase;
                        XmlRpcMethodAttribute attribute = (XmlRpcMethodAttribute)Attribute.GetCustomAttribute(method, typeof(XmlRpcMethodAttribute));
                        string name = attribute != null && !string.IsNullOrEmpty(attribute.Method) ? attribute.Method : method.Name;
                        result = invoke_remote(name, call.Args, method.ReturnType);
                        break;
                }
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
            catch (Exception ex)
            {
                return new ReturnMessage(ex, call);
            }
        }

        /// <summary>
        /// POSTs one methodCall to Url and returns the decoded result (converted to return_type).
        /// </summary>
        private object invoke_remote(string method_name, object[] args, Type return_type)
        {
            byte[] body = Encoding.UTF8.GetBytes(build_request(method_name, args));
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "text/xml";
            request.UserAgent = "XML-RPC";
            request.Timeout = timeout;
            request.ReadWriteTimeout = timeout;
            request.ContentLength = body.Length;
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(body, 0, body.Length);
            }
            string response_text;
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                response_text = reader.ReadToEnd();
            }
            object value = parse_response(response_text);
            if (return_type == typeof(void) || value == null) return null;
            if (return_type.IsInstanceOfType(value)) return value;
            return Convert.ChangeType(value, return_type, CultureInfo.InvariantCulture);
        }

        private static string build_request(string method_name, object[] args)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\"?>\n<methodCall><methodName>");
            sb.Append(escape_xml(method_name));
            sb.Append("</methodName><params>");
            foreach (object arg in args)
            {
                sb.Append("<param>");
                append_value(sb, arg);
                sb.Append("</param>");
            }
            sb.Append("</params></methodCall>");
            return sb.ToString();
        }

        private static void append_value(StringBuilder sb, object arg)
        {
            // Only bool, int, short, byte, double and float get a typed value in this stub.
            // Anything else, DateTime and byte[] included, goes as a <string> of its invariant
            // text, whereas XML-RPC.NET sends those two as dateTime.iso8601 and base64.
            sb.Append("<value>");
            if (arg is bool b) sb.Append("<boolean>").Append(b ? "1" : "0").Append("</boolean>");
            else if (arg is int || arg is short || arg is byte) sb.Append("<i4>").Append(Convert.ToInt32(arg).ToString(CultureInfo.InvariantCulture)).Append("</i4>");
            else if (arg is double || arg is float) sb.Append("<double>").Append(Convert.ToDouble(arg).ToString("R", CultureInfo.InvariantCulture)).Append("</double>");
            else sb.Append("<string>").Append(escape_xml(Convert.ToString(arg, CultureInfo.InvariantCulture) ?? "")).Append("</string>");
            sb.Append("</value>");
        }

        private static string escape_xml(string s)
        {
            return System.Security.SecurityElement.Escape(s);
        }

        /// <summary>
        /// Reads a methodResponse: the first param's value, or throws XmlRpcFaultException for a fault.
        /// </summary>
        private static object parse_response(string text)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(text);
            XmlNode fault = doc.SelectSingleNode("/methodResponse/fault/value");
            if (fault != null)
            {
                Dictionary<string, object> fault_struct = parse_value(fault) as Dictionary<string, object>;
                int code = 0;
                string message = "";
                if (fault_struct != null)
                {
                    if (fault_struct.TryGetValue("faultCode", out object c)) code = Convert.ToInt32(c, CultureInfo.InvariantCulture);
                    if (fault_struct.TryGetValue("faultString", out object s)) message = Convert.ToString(s, CultureInfo.InvariantCulture);
                }
                throw new XmlRpcFaultException(code, message);
            }
            XmlNode value = doc.SelectSingleNode("/methodResponse/params/param/value");
            if (value == null)
            {
                if (doc.SelectSingleNode("/methodResponse") == null) throw new XmlRpcServerException("Response is not an XML-RPC methodResponse");
                return null;
            }
            return parse_value(value);
        }

        private static object parse_value(XmlNode value)
        {
            XmlElement typed = null;
            foreach (XmlNode child in value.ChildNodes)
            {
                if (child is XmlElement e) { typed = e; break; }
            }
            if (typed == null) return value.InnerText;
            string inner = typed.InnerText;
            // In this stub, dateTime.iso8601 and base64 values fall to the default case and come
            // back as raw text, where XML-RPC.NET returns a DateTime and a byte[].
            switch (typed.Name)
            {
                case "i4":
                case "int":
                    return int.Parse(inner.Trim(), CultureInfo.InvariantCulture);
                case "double":
                    return double.Parse(inner.Trim(), CultureInfo.InvariantCulture);
                case "boolean":
                    return inner.Trim() == "1";
                case "string":
                    return inner;
                case "struct":
                    Dictionary<string, object> members = new Dictionary<string, object>();
                    foreach (XmlNode member in typed.SelectNodes("member"))
                    {
                        XmlNode name = member.SelectSingleNode("name");
                        XmlNode member_value = member.SelectSingleNode("value");
                        if (name != null && member_value != null) members[name.InnerText] = parse_value(member_value);
                    }
                    return members;
                case "array":
                    List<object> items = new List<object>();
                    foreach (XmlNode item in typed.SelectNodes("data/value")) items.Add(parse_value(item));
                    return items.ToArray();
                default:
                    return inner;
            }
        }
    }

    /// <summary>
    /// The server's answer was not an XML-RPC response.
    /// </summary>
    [Serializable]
    public class XmlRpcServerException : Exception
    {
        public XmlRpcServerException(string message) : base(message)
        {
        }

        protected XmlRpcServerException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
