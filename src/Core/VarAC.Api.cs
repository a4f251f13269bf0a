using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Security;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace VarAC
{
    public partial class VarAC
    {
        /// <summary>
        /// The API settings ([API]): on, the local port (http://127.0.0.1:port/api/v1/), the access
        /// token (hashed in the ini), LAN access over HTTPS on the LAN port, and the thumbprint of
        /// the LAN certificate.
        /// </summary>
        public static bool api_enabled;
        public static int api_port;
        public static string api_token = "";
        public static bool api_lan_enabled;
        public static int api_lan_port;
        public static int api_default_port = 8765;
        public static int api_default_lan_port = 8766;

        /// <summary>
        /// The pairing in progress (Form62): the code the phone must present ("" when none) and,
        /// once it did, where it paired from.
        /// </summary>
        public static string api_pairing_code = "";
        public static string api_paired_from = "";

        static HttpListener api_listener;
        static TcpListener api_lan_listener;
        static X509Certificate2 api_lan_certificate;
        /// <summary>
        /// The token the listeners check, copied from api_token by api_start; a changed api_token
        /// only takes effect when the API is started again.
        /// </summary>
        static string api_running_token = "";
        /// <summary>
        /// The LAN port actually bound, or 0 while no LAN listener runs; api_pairing_text then
        /// falls back to api_lan_port, and api_pairing_ready then never matches.
        /// </summary>
        static int api_running_lan_port;
        /// <summary>
        /// Guards the listeners, the running token and port, and the pairing code, which the UI
        /// thread and the request tasks both touch.
        /// </summary>
        static readonly object api_lock = new object();

        /// <summary>
        /// The LAN certificate with its private key, in the run folder.
        /// </summary>
        static string api_certificate_file => Path.Combine(varac_run_dir, "api_certificate.pfx");

        /// <summary>
        /// A new random access token (32 hex characters).
        /// </summary>
        public static string api_new_token()
        {
            // 16 random bytes become 32 lowercase hex digits: BitConverter gives "AB-CD-...", the
            // dashes are dropped and the case lowered.
            byte[] bytes = new byte[16];
            using (RandomNumberGenerator random = RandomNumberGenerator.Create()) random.GetBytes(bytes);
            return BitConverter.ToString(bytes).Replace("-", "").ToLower();
        }

        /// <summary>
        /// The SHA-256 fingerprint of a certificate as colon-separated hex ("AB:CD:...").
        /// </summary>
        public static string api_fingerprint(X509Certificate2 certificate)
        {
            // With no LAN certificate the fingerprint is empty, so the pairing text can still be
            // built.
            if (certificate == null) return "";
            // Hashes the certificate's DER bytes; for example the leading bytes 0xAB, 0xCD come
            // out as "AB:CD" in upper case.
            using (SHA256 sha = SHA256.Create()) return BitConverter.ToString(sha.ComputeHash(certificate.RawData)).Replace("-", ":");
        }

        /// <summary>
        /// A certificate as PEM text (without its private key).
        /// </summary>
        public static string api_certificate_pem(X509Certificate2 certificate)
        {
            string base64 = Convert.ToBase64String(certificate.RawData);
            StringBuilder pem = new StringBuilder("-----BEGIN CERTIFICATE-----\n");
            // Base64 is cut into lines of 64 characters, the last one shorter; for example 1000
            // characters give 15 full lines and one line of 40.
            for (int i = 0; i < base64.Length; i += 64) pem.Append(base64.Substring(i, Math.Min(64, base64.Length - i))).Append('\n');
            return pem.Append("-----END CERTIFICATE-----\n").ToString();
        }

        /// <summary>
        /// The LAN certificate in the run folder when its thumbprint is the given one, else null.
        /// </summary>
        public static X509Certificate2 api_find_certificate(string thumbprint)
        {
            try
            {
                // Without a stored thumbprint or a PFX file there is nothing to match, and the
                // caller goes on to make a new certificate.
                if (string.IsNullOrEmpty(thumbprint) || !File.Exists(api_certificate_file)) return null;
                // Both creators export the PFX with an empty password, so it is opened with an
                // empty one.
                X509Certificate2 certificate = new X509Certificate2(File.ReadAllBytes(api_certificate_file), "", X509KeyStorageFlags.Exportable);
                // A file whose thumbprint differs from the ini's, or that has no private key,
                // counts as absent; a new certificate is then written over it.
                return string.Equals(certificate.Thumbprint, thumbprint, StringComparison.OrdinalIgnoreCase) && certificate.HasPrivateKey ? certificate : null;
            }
            catch (Exception ex)
            {
                write_log("API: can't read the LAN certificate: " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// The LAN certificate named by [API] CertThumbprint; when there is none, a new
        /// self-signed one is made, stored in the run folder (PFX) and its thumbprint written to
        /// the ini. Null when it can't be made.
        /// </summary>
        public static X509Certificate2 api_get_or_create_certificate(IniFile ini)
        {
            X509Certificate2 found = api_find_certificate(ini.Read("CertThumbprint", "API"));
            if (found != null) return found;
            try
            {
                byte[] pfx;
                try
                {
                    // The filter below catches the type-load failure raised when a framework
                    // without CertificateRequest enters that method, and falls back to the
                    // hand-built DER path.
                    pfx = api_create_certificate_with_request();
                }
                catch (Exception ex) when (ex is TypeLoadException || ex is MissingMethodException || ex is PlatformNotSupportedException)
                {
                    // This framework lacks CertificateRequest: the certificate is built by hand.
                    pfx = api_create_certificate_by_hand();
                }
                // The file is written first and its thumbprint saved to the ini next, the pair
                // that api_find_certificate checks on the following start.
                File.WriteAllBytes(api_certificate_file, pfx);
                X509Certificate2 certificate = new X509Certificate2(pfx, "", X509KeyStorageFlags.Exportable);
                ini.Write("CertThumbprint", certificate.Thumbprint, "API");
                write_log("API: made the LAN certificate " + certificate.Thumbprint);
                return certificate;
            }
            catch (Exception ex)
            {
                write_log("ERROR making the API LAN certificate: " + ex.Message);
                return null;
            }
        }

        // The names the certificate is for: this machine, localhost and its addresses.
        static List<IPAddress> api_local_addresses()
        {
            // Loopback always leads the list. After it come only the IPv4 addresses of interfaces
            // that are up, so IPv6 addresses and down adapters never reach the certificate or the
            // pairing hosts.
            var addresses = new List<IPAddress> { IPAddress.Loopback };
            try
            {
                foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (nic.OperationalStatus != OperationalStatus.Up || nic.NetworkInterfaceType == NetworkInterfaceType.Loopback) continue;
                    foreach (UnicastIPAddressInformation address in nic.GetIPProperties().UnicastAddresses)
                    {
                        if (address.Address.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(address.Address)) addresses.Add(address.Address);
                    }
                }
            }
            catch (Exception ex)
            {
                // When enumeration fails, the list holds only loopback.
                write_log("API: can't list the network addresses: " + ex.Message);
            }
            return addresses;
        }

        /// <summary>
        /// NoInlining keeps this body, which names CertificateRequest and
        /// SubjectAlternativeNameBuilder, from being compiled into its caller, so a missing type
        /// fails at this call, where the caller's catch can handle it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static byte[] api_create_certificate_with_request()
        {
            using (RSA rsa = RSA.Create(2048))
            {
                var request = new CertificateRequest("CN=" + software_name + " " + Environment.MachineName, rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                var names = new SubjectAlternativeNameBuilder();
                names.AddDnsName(Environment.MachineName);
                names.AddDnsName("localhost");
                foreach (IPAddress address in api_local_addresses()) names.AddIpAddress(address);
                request.CertificateExtensions.Add(names.Build());
                // The validity starts a day in the past, so a client whose clock runs a little
                // behind doesn't see a not-yet-valid certificate, and it runs ten years ahead.
                using (X509Certificate2 certificate = request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(10)))
                {
                    return certificate.Export(X509ContentType.Pfx, "");
                }
            }
        }

        // A self-signed X.509 v3 certificate (SHA-256 with RSA, subject alternative names)
        // written in DER by hand, with its private key, as PFX.
        static byte[] api_create_certificate_by_hand()
        {
            // Only the public parameters are exported to build the key info; the same key object
            // later signs the certificate and is attached as its private key.
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(2048))
            {
                RSAParameters key = rsa.ExportParameters(false);
                // AlgorithmIdentifier SEQUENCE: the sha256WithRSAEncryption OID followed by an
                // ASN.1 NULL (bytes 05 00) as parameters; it appears in the TBS and again in the
                // outer certificate.
                byte[] algorithm = api_der(0x30, api_der_oid(1, 2, 840, 113549, 1, 1, 11), new byte[] { 5, 0 });
                // A Name holding one RDN SET with a single commonName attribute as a UTF8String
                // (tag 0x0c); being self-signed, it serves as both issuer and subject.
                byte[] name = api_der(0x30, api_der(0x31, api_der(0x30, api_der_oid(2, 5, 4, 3), api_der(0x0c, Encoding.UTF8.GetBytes(software_name + " " + Environment.MachineName)))));
                // Two UTCTime values (tag 0x17) in the form yyMMddHHmmss followed by Z, the
                // not-before and the not-after times.
                byte[] validity = api_der(0x30, api_der(0x17, Encoding.ASCII.GetBytes(DateTime.UtcNow.AddDays(-1).ToString("yyMMddHHmmss") + "Z")),
                    api_der(0x17, Encoding.ASCII.GetBytes(DateTime.UtcNow.AddYears(10).ToString("yyMMddHHmmss") + "Z")));
                // SubjectPublicKeyInfo: the rsaEncryption algorithm with NULL, then a BIT STRING
                // whose first byte 0 says no unused bits, wrapping the SEQUENCE of modulus and
                // exponent.
                byte[] public_key = api_der(0x30, api_der(0x30, api_der_oid(1, 2, 840, 113549, 1, 1, 1), new byte[] { 5, 0 }),
                    api_der(0x03, new byte[] { 0 }, api_der(0x30, api_der_integer(key.Modulus), api_der_integer(key.Exponent))));
                // In GeneralNames, context tag 0x82 is a dNSName and 0x87 an iPAddress, the latter
                // carrying the raw 4 address bytes.
                var alt_names = new List<byte[]> { api_der(0x82, Encoding.ASCII.GetBytes(Environment.MachineName)), api_der(0x82, Encoding.ASCII.GetBytes("localhost")) };
                alt_names.AddRange(api_local_addresses().Select(a => api_der(0x87, a.GetAddressBytes())));
                // Explicit [3] (0xa3) extensions: one Extension with the subjectAltName OID and an
                // OCTET STRING around the GeneralNames SEQUENCE.
                byte[] extensions = api_der(0xa3, api_der(0x30, api_der(0x30, api_der_oid(2, 5, 29, 17), api_der(0x04, api_der(0x30, alt_names.ToArray())))));
                byte[] serial = new byte[8];
                using (RandomNumberGenerator random = RandomNumberGenerator.Create()) random.GetBytes(serial);
                // Clearing the top bit keeps the random serial a positive INTEGER, so
                // api_der_integer never has to add a sign byte.
                serial[0] &= 0x7f;
                // TBSCertificate in X.509 order: [0] version INTEGER 2 (meaning v3), serial,
                // signature algorithm, issuer, validity, subject, public key, extensions.
                byte[] tbs = api_der(0x30, api_der(0xa0, api_der_integer(new byte[] { 2 })), api_der_integer(serial), algorithm, name, validity, name, public_key, extensions);
                // Signs the TBS bytes with SHA-256 using PKCS#1 v1.5 padding, matching the
                // algorithm written into the certificate.
                byte[] signature = rsa.SignData(tbs, "SHA256");
                // Certificate: TBS, the algorithm again, and the signature as a BIT STRING with
                // zero unused bits.
                byte[] der = api_der(0x30, tbs, algorithm, api_der(0x03, new byte[] { 0 }, signature));
                // CopyWithPrivateKey attaches the RSA key so that the exported PFX carries it,
                // which api_find_certificate requires.
                using (X509Certificate2 certificate = new X509Certificate2(der))
                using (X509Certificate2 with_key = certificate.CopyWithPrivateKey(rsa))
                {
                    return with_key.Export(X509ContentType.Pfx, "");
                }
            }
        }

        // One DER element: tag, length, contents.
        static byte[] api_der(int tag, params byte[][] parts)
        {
            // The contents are the parts concatenated in order.
            byte[] contents = parts.SelectMany(p => p).ToArray();
            var element = new List<byte> { (byte)tag };
            // Short-form length, one byte, for contents under 128 bytes.
            if (contents.Length < 128) element.Add((byte)contents.Length);
            else
            {
                // Long-form length: the big-endian bytes without leading zeros, preceded by 0x80
                // plus their count; for example 300 bytes give 0x82 0x01 0x2C.
                byte[] length = Enumerable.Reverse(BitConverter.GetBytes(contents.Length)).SkipWhile(b => b == 0).ToArray();
                element.Add((byte)(0x80 | length.Length));
                element.AddRange(length);
            }
            element.AddRange(contents);
            return element.ToArray();
        }

        static byte[] api_der_integer(byte[] value)
        {
            // Leading zero bytes are dropped, but the last byte always stays, so zero still
            // encodes as a single 00.
            byte[] v = value.SkipWhile((b, i) => b == 0 && i < value.Length - 1).ToArray();
            // DER integers are two's complement, so a value whose top bit is set gets a 00 in
            // front; a modulus starting 0xC3 becomes 00 C3 and so on.
            if ((v[0] & 0x80) != 0) v = new byte[] { 0 }.Concat(v).ToArray();
            return api_der(0x02, v);
        }

        static byte[] api_der_oid(params int[] arcs)
        {
            // The first two arcs share one byte as 40 × first + second; for example 1.2 gives 42
            // and 2.5 gives 85.
            var bytes = new List<byte> { (byte)(arcs[0] * 40 + arcs[1]) };
            foreach (int arc in arcs.Skip(2))
            {
                // Later arcs are base-128 with the high bit set on every byte but the last; the
                // stack yields the most significant group first, so 840 (6 × 128 + 72) becomes
                // 0x86 0x48.
                var base128 = new Stack<byte>();
                int v = arc;
                base128.Push((byte)(v & 0x7f));
                for (v >>= 7; v > 0; v >>= 7) base128.Push((byte)(0x80 | (v & 0x7f)));
                bytes.AddRange(base128);
            }
            return api_der(0x06, bytes.ToArray());
        }

        /// <summary>
        /// Whether the QR pairing can be shown: the API and LAN access are on, and the token and
        /// LAN port given are the ones the running API uses (saved settings).
        /// </summary>
        public static bool api_pairing_ready(bool api_on, bool lan_on, string token, string lan_port)
        {
            lock (api_lock)
            {
                // Requires a live LAN listener and certificate, and that the token and port text
                // from the form equal what api_start recorded, so the QR never advertises settings
                // that aren't running.
                return api_on && lan_on && !string.IsNullOrEmpty(token) && api_lan_listener != null && api_lan_certificate != null
                    && token == api_running_token && (lan_port ?? "").Trim() == api_running_lan_port.ToString();
            }
        }

        /// <summary>
        /// Where a phone on the LAN can reach this station: the machine's IPv4 addresses, then
        /// its name as the last entry.
        /// </summary>
        public static List<string> api_pairing_hosts()
        {
            // Loopback is removed, because a phone can't reach it; the machine name is appended
            // last.
            List<string> hosts = api_local_addresses().Where(a => !IPAddress.IsLoopback(a)).Select(a => a.ToString()).ToList();
            hosts.Add(Environment.MachineName);
            return hosts;
        }

        /// <summary>
        /// Starts a pairing: makes a new one-time code and returns the QR code's text (JSON: the
        /// station, the hosts, the LAN port, the certificate's SHA-256 fingerprint and the code).
        /// </summary>
        public static string api_pairing_text(List<string> hosts)
        {
            byte[] bytes = new byte[4];
            using (RandomNumberGenerator random = RandomNumberGenerator.Create()) random.GetBytes(bytes);
            // Six digits with leading zeros: a random value ending in 967295 gives "967295", and
            // 42 gives "000042".
            string code = (BitConverter.ToUInt32(bytes, 0) % 1000000).ToString("000000");
            X509Certificate2 certificate;
            int port;
            lock (api_lock)
            {
                // A new code replaces any earlier one and clears the last paired device;
                // api_handle clears the code once it is used, so each code works once.
                api_pairing_code = code;
                api_paired_from = "";
                certificate = api_lan_certificate;
                // Uses the port actually bound, or the configured one when no LAN listener runs.
                port = api_running_lan_port != 0 ? api_running_lan_port : api_lan_port;
            }
            var text = new Dictionary<string, object>
            {
                { "app", software_name }, { "v", 1 }, { "station", myfullcallsign }, { "hosts", hosts ?? new List<string>() },
                { "port", port }, { "fingerprint", api_fingerprint(certificate) }, { "code", code }
            };
            write_log("API: pairing started");
            return JsonSerializer.Serialize(text);
        }

        /// <summary>
        /// Starts the API when it is on: plain HTTP on 127.0.0.1 at the local port and, with LAN
        /// access, HTTPS (the LAN certificate) on the LAN port for local-network addresses.
        /// </summary>
        public static void api_start()
        {
            // Stopping first makes this a restart, so calling it after a settings change applies
            // the new values.
            api_stop();
            if (!feature_api || !api_enabled) return;
            // Without a token neither listener is started, not even the local one.
            if (api_token == "")
            {
                write_log("API: not started, no access token is set (Settings, API tab)");
                return;
            }
            lock (api_lock)
            {
                // Fixes the token that requests are checked against until the next start.
                api_running_token = api_token;
                try
                {
                    HttpListener listener = new HttpListener();
                    listener.Prefixes.Add("http://127.0.0.1:" + api_port + "/");
                    listener.Start();
                    api_listener = listener;
                    // The loop gets its own listener instance, so it ends when that instance is
                    // closed even if a later start has made a new one; being a background thread,
                    // it doesn't keep the process alive.
                    new Thread(() => api_local_loop(listener)) { IsBackground = true, Name = "API local" }.Start();
                    write_log("API: serving http://127.0.0.1:" + api_port + "/api/v1/");
                }
                catch (Exception ex)
                {
                    write_log("ERROR starting the API on port " + api_port + ": " + ex.Message);
                }
                // Returning here keeps the local listener running when LAN access is off or no
                // certificate can be made.
                if (!api_lan_enabled) return;
                api_lan_certificate = api_get_or_create_certificate(new IniFile(varac_ini_file));
                if (api_lan_certificate == null) return;
                try
                {
                    // Listening on every IPv4 interface; api_lan_client decides per connection
                    // whether the peer's address is local.
                    TcpListener lan = new TcpListener(IPAddress.Any, api_lan_port);
                    lan.Start();
                    api_lan_listener = lan;
                    api_running_lan_port = api_lan_port;
                    new Thread(() => api_lan_loop(lan)) { IsBackground = true, Name = "API LAN" }.Start();
                    write_log("API: serving https://" + Environment.MachineName + ":" + api_lan_port + "/api/v1/ on the LAN");
                }
                catch (Exception ex)
                {
                    write_log("ERROR starting the API LAN access on port " + api_lan_port + ": " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Stops the API's listeners.
        /// </summary>
        public static void api_stop()
        {
            lock (api_lock)
            {
                // Closing the HttpListener makes GetContext throw and its loop return; stopping
                // the TcpListener does the same to AcceptTcpClient.
                try { api_listener?.Close(); } catch (Exception) { }
                try { api_lan_listener?.Stop(); } catch (Exception) { }
                api_listener = null;
                api_lan_listener = null;
                // A zero port makes api_pairing_ready false until a LAN listener runs again.
                api_running_lan_port = 0;
            }
        }

        static void api_local_loop(HttpListener listener)
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                // Each request runs on the thread pool, so a slow client doesn't hold up the next
                // GetContext.
                Task.Run(() =>
                {
                    try
                    {
                        string body;
                        using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8)) body = reader.ReadToEnd();
                        // AbsolutePath excludes the query string, the same path form that the LAN
                        // side builds by cutting at '?'.
                        var reply = api_handle(context.Request.HttpMethod, context.Request.Url.AbsolutePath, context.Request.Headers["Authorization"], body, context.Request.RemoteEndPoint.Address);
                        byte[] bytes = Encoding.UTF8.GetBytes(reply.Item2);
                        context.Response.StatusCode = reply.Item1;
                        context.Response.ContentType = "application/json; charset=utf-8";
                        context.Response.ContentLength64 = bytes.Length;
                        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                        context.Response.Close();
                    }
                    catch (Exception ex)
                    {
                        // A failed request is only logged; the client may get no response.
                        write_log("API: " + ex.Message);
                    }
                });
            }
        }

        static void api_lan_loop(TcpListener listener)
        {
            while (true)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                // One task per connection, and each connection serves a single request.
                Task.Run(() => api_lan_client(client));
            }
        }

        // True for the addresses of a local network (and this machine).
        static bool api_is_local_network(IPAddress address)
        {
            // An IPv4-mapped IPv6 address is judged by its IPv4 form.
            if (address.IsIPv4MappedToIPv6) address = address.MapToIPv4();
            if (IPAddress.IsLoopback(address)) return true;
            byte[] b = address.GetAddressBytes();
            if (address.AddressFamily == AddressFamily.InterNetwork)
                return b[0] == 10 || (b[0] == 172 && b[1] >= 16 && b[1] <= 31) || (b[0] == 192 && b[1] == 168) || (b[0] == 169 && b[1] == 254);
            // IPv6 passes when link-local or unique-local, meaning a first byte of fc or fd.
            return address.IsIPv6LinkLocal || (b[0] & 0xfe) == 0xfc;
        }

        // One HTTPS request from the LAN: TLS with the LAN certificate, the request, the answer.
        static void api_lan_client(TcpClient client)
        {
            using (client)
            {
                try
                {
                    // The address is checked before the TLS handshake, so peers that aren't local
                    // get no handshake at all.
                    IPAddress remote = ((IPEndPoint)client.Client.RemoteEndPoint).Address;
                    if (!api_is_local_network(remote))
                    {
                        write_log("API: LAN connection from " + remote + " refused (not a local network address)");
                        return;
                    }
                    // A 15-second receive timeout makes reads from a silent client throw, ending
                    // the task through the catch.
                    client.ReceiveTimeout = 15000;
                    using (SslStream tls = new SslStream(client.GetStream(), false))
                    {
                        // Server certificate only: no client certificate is asked for, TLS 1.2
                        // alone is offered, and revocation isn't checked.
                        tls.AuthenticateAsServer(api_lan_certificate, false, SslProtocols.Tls12, false);
                        string head = api_read_head(tls);
                        if (head == null) return;
                        string[] lines = head.Split(new[] { "\r\n" }, StringSplitOptions.None);
                        // The first line reads "METHOD PATH VERSION"; only the method and path are
                        // used.
                        string[] request_line = lines[0].Split(' ');
                        if (request_line.Length < 2) return;
                        var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                        foreach (string line in lines.Skip(1))
                        {
                            int colon = line.IndexOf(':');
                            // Header names match regardless of case, a repeated header keeps its
                            // last value, and lines with no colon or a leading colon are ignored.
                            if (colon > 0) headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
                        }
                        // A missing or unparsable Content-Length means no body; a larger one is
                        // capped, so a claimed 100000 reads only 65536 bytes.
                        int length = headers.TryGetValue("Content-Length", out string l) && int.TryParse(l, out int n) ? Math.Min(n, 65536) : 0;
                        byte[] body = new byte[length];
                        for (int read = 0; read < length;)
                        {
                            int got = tls.Read(body, read, length - read);
                            // If the stream ends early, the rest of the body array stays zero.
                            if (got <= 0) break;
                            read += got;
                        }
                        // The query string is dropped so paths match the local listener's
                        // AbsolutePath.
                        string path = request_line[1].Split('?')[0];
                        var reply = api_handle(request_line[0], path, headers.TryGetValue("Authorization", out string a) ? a : null, Encoding.UTF8.GetString(body), remote);
                        byte[] content = Encoding.UTF8.GetBytes(reply.Item2);
                        // Reason phrases for the codes api_handle returns; any code not listed,
                        // such as 400 or 503, gets "Error".
                        string status = reply.Item1 + " " + (reply.Item1 == 200 ? "OK" : reply.Item1 == 202 ? "Accepted" : reply.Item1 == 401 ? "Unauthorized" : reply.Item1 == 403 ? "Forbidden" : reply.Item1 == 404 ? "Not Found" : reply.Item1 == 409 ? "Conflict" : "Error");
                        // Connection: close, because one request is served per connection.
                        byte[] response_head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: application/json; charset=utf-8\r\nContent-Length: " + content.Length + "\r\nConnection: close\r\n\r\n");
                        tls.Write(response_head, 0, response_head.Length);
                        tls.Write(content, 0, content.Length);
                        tls.Flush();
                    }
                }
                catch (Exception ex)
                {
                    write_log("API: LAN request failed: " + ex.Message);
                }
            }
        }

        // The request line and headers, up to the empty line (at most 16 KB).
        static string api_read_head(Stream stream)
        {
            // The head is read byte by byte so that no body bytes are consumed past the blank
            // line.
            var head = new List<byte>();
            while (head.Count < 16384)
            {
                int b = stream.ReadByte();
                if (b < 0) return null;
                head.Add((byte)b);
                int c = head.Count;
                // Returns the head without its closing CRLF CRLF; an end of stream, or 16384 bytes
                // without that terminator, gives null.
                if (c >= 4 && head[c - 4] == '\r' && head[c - 3] == '\n' && head[c - 2] == '\r' && head[c - 1] == '\n') return Encoding.ASCII.GetString(head.ToArray(), 0, c - 4);
            }
            return null;
        }

        static Tuple<int, string> api_reply(int status, object content)
        {
            return Tuple.Create(status, JsonSerializer.Serialize(content));
        }

        static string api_json_text(string body, string name)
        {
            try
            {
                // An empty body counts as {}; a root that isn't an object, a missing name or a
                // value that isn't a string gives "", and so does malformed JSON through the
                // catch.
                using (JsonDocument doc = JsonDocument.Parse(string.IsNullOrEmpty(body) ? "{}" : body))
                {
                    return doc.RootElement.ValueKind == JsonValueKind.Object && doc.RootElement.TryGetProperty(name, out JsonElement value) && value.ValueKind == JsonValueKind.String ? value.GetString() : "";
                }
            }
            catch (JsonException)
            {
                return "";
            }
        }

        /// <summary>
        /// One API request (both ports): /api/v1/pair with the pairing code gives the token; with
        /// the token (Authorization: Bearer) status, chat (read, send), connect and disconnect.
        /// Returns the HTTP status and the JSON answer.
        /// </summary>
        public static Tuple<int, string> api_handle(string method, string path, string authorization, string body, IPAddress remote)
        {
            // Trailing slashes are removed, so "/api/v1/status/" matches too.
            path = (path ?? "").TrimEnd('/');
            // Pairing is the one request that needs no token; the code is what authorises it.
            if (method == "POST" && path == "/api/v1/pair")
            {
                string code = api_json_text(body, "code").Trim();
                string device = api_json_text(body, "device").Trim();
                lock (api_lock)
                {
                    // With no pairing open every code is refused; a wrong code leaves the open
                    // code in place.
                    if (api_pairing_code == "" || code != api_pairing_code)
                    {
                        write_log("API: pairing from " + remote + " refused: " + (api_pairing_code == "" ? "no pairing is open" : "wrong pairing code"));
                        return api_reply(403, new Dictionary<string, string> { { "error", api_pairing_code == "" ? "no pairing is open" : "wrong pairing code" } });
                    }
                    // Clearing the code inside the lock lets only one request succeed with it.
                    api_pairing_code = "";
                    api_paired_from = device != "" ? device + " (" + remote + ")" : remote.ToString();
                }
                write_log("API: paired with " + api_paired_from);
                // Hands out the running token, which the phone then sends as "Bearer <token>".
                return api_reply(200, new Dictionary<string, string> { { "token", api_running_token }, { "station", myfullcallsign } });
            }
            // The whole trimmed header must equal "Bearer " plus the token exactly: "Bearer abc"
            // passes for token abc, while "bearer abc" does not.
            if (authorization == null || authorization.Trim() != "Bearer " + api_running_token)
            {
                return api_reply(401, new Dictionary<string, string> { { "error", "missing or wrong token" } });
            }
            if (method == "GET" && path == "/api/v1/status")
            {
                return api_reply(200, new Dictionary<string, object>
                {
                    { "station", myfullcallsign }, { "locator", mylocator }, { "connected", connected_to_station }, { "connected_to", connected_to_fullcallsign },
                    { "frequency", current_freq }, { "modem", main_modem_type }, { "queued", message_queue.Count }
                });
            }
            if (method == "GET" && path == "/api/v1/chat")
            {
                // The 50 most recent chat lines, filtered by the cluster setting and the hidden
                // subtypes, each with an ISO 8601 time.
                var lines = map_get_recent_chat(50, varac_cluster_enabled, map_chat_hidden_subtypes)
                    .Select(c => new Dictionary<string, object> { { "time", c.time.ToString("o") }, { "type", c.type }, { "text", c.text } }).ToList();
                return api_reply(200, new Dictionary<string, object> { { "lines", lines } });
            }
            if (method == "POST" && path == "/api/v1/chat")
            {
                string text = api_json_text(body, "text").Trim();
                if (text == "") return api_reply(400, new Dictionary<string, string> { { "error", "no text" } });
                // Text is only queued while a station is connected; otherwise 409 with nothing
                // queued.
                if (!connected_to_station) return api_reply(409, new Dictionary<string, string> { { "error", "not connected to a station" } });
                message_queue.Enqueue(text);
                return api_reply(200, new Dictionary<string, object> { { "queued", true } });
            }
            if (method == "POST" && (path == "/api/v1/connect" || path == "/api/v1/disconnect"))
            {
                // The callsign is upper-cased; a disconnect ignores it.
                string callsign = api_json_text(body, "callsign").Trim().ToUpper();
                if (path == "/api/v1/connect" && callsign == "") return api_reply(400, new Dictionary<string, string> { { "error", "no callsign" } });
                // The action must run on the UI thread, so it is posted to the main form with
                // BeginInvoke and the request answers 202 without waiting.
                VarAC main = Application.OpenForms.OfType<VarAC>().FirstOrDefault();
                if (main == null || !main.IsHandleCreated) return api_reply(503, new Dictionary<string, string> { { "error", "not ready" } });
                string action = path == "/api/v1/connect" ? "Connect:" + callsign : "Disconnect";
                main.BeginInvoke(new Action(() => main.map_action(action)));
                return api_reply(202, new Dictionary<string, object> { { "requested", action } });
            }
            // Also answers a known path asked for with the wrong method.
            return api_reply(404, new Dictionary<string, string> { { "error", "unknown request" } });
        }
    }
}
