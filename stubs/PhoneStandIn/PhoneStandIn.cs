// Stands in for the phone app that pairs with the program's local API (src/Core/VarAC.Api.cs):
// it takes the text of the pairing QR code (Form62), connects over HTTPS to the hosts and LAN port
// in it, trusts the station only when the certificate's SHA-256 fingerprint is the one in the QR
// code, presents the pairing code (POST /api/v1/pair) and, with the token it gets back, reads the
// station's status (GET /api/v1/status). A wrong code is refused by the station (403).
// Run alone with the Program.cs beside it (see PhoneStandIn.csproj); tests use it in-process.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json;

namespace StandIns
{
    public class PhoneStandIn
    {
        public List<string> hosts = new List<string>();
        public int port;
        public string fingerprint = "";
        public string code = "";
        public string station = "";
        public string device = "Stand-in phone";
        public string token = "";
        public string log_text = "";

        /// <summary>
        /// Reads the QR code's text (JSON: hosts, port, fingerprint, code, station).
        /// </summary>
        public static PhoneStandIn from_qr(string qr_text)
        {
            var phone = new PhoneStandIn();
            using (JsonDocument doc = JsonDocument.Parse(qr_text))
            {
                JsonElement root = doc.RootElement;
                phone.hosts = root.GetProperty("hosts").EnumerateArray().Select(h => h.GetString()).ToList();
                phone.port = root.GetProperty("port").GetInt32();
                phone.fingerprint = root.GetProperty("fingerprint").GetString();
                phone.code = root.GetProperty("code").GetString();
                phone.station = root.GetProperty("station").GetString();
            }
            return phone;
        }

        void log(string text)
        {
            log_text += text + Environment.NewLine;
        }

        HttpClient client()
        {
            var handler = new HttpClientHandler();
            handler.ServerCertificateCustomValidationCallback = (message, certificate, chain, errors) =>
            {
                string seen;
                using (SHA256 sha = SHA256.Create()) seen = BitConverter.ToString(sha.ComputeHash(certificate.RawData)).Replace("-", ":");
                bool pinned = string.Equals(seen, fingerprint, StringComparison.OrdinalIgnoreCase);
                if (!pinned) log("certificate " + seen + " is not the paired station's");
                return pinned;
            };
            return new HttpClient(handler) { Timeout = TimeSpan.FromSeconds(15) };
        }

        /// <summary>
        /// Pairs: tries each host until one answers; returns the HTTP status of the pairing (200
        /// paired, 403 refused, 0 no host reached). The token is kept on success.
        /// </summary>
        public int pair()
        {
            foreach (string host in hosts)
            {
                string url = "https://" + host + ":" + port + "/api/v1/pair";
                try
                {
                    using (HttpClient http = client())
                    {
                        string body = JsonSerializer.Serialize(new Dictionary<string, string> { { "code", code }, { "device", device } });
                        HttpResponseMessage response = http.PostAsync(url, new StringContent(body, Encoding.UTF8, "application/json")).GetAwaiter().GetResult();
                        string text = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                        log("POST " + url + " -> " + (int)response.StatusCode + " " + text);
                        if (response.IsSuccessStatusCode)
                        {
                            using (JsonDocument doc = JsonDocument.Parse(text)) token = doc.RootElement.GetProperty("token").GetString();
                        }
                        return (int)response.StatusCode;
                    }
                }
                catch (Exception ex)
                {
                    log("POST " + url + " failed: " + (ex.InnerException ?? ex).Message);
                }
            }
            return 0;
        }

        /// <summary>
        /// The station's status with the token got from pairing (the JSON text), or "" when
        /// refused.
        /// </summary>
        public string status()
        {
            foreach (string host in hosts)
            {
                string url = "https://" + host + ":" + port + "/api/v1/status";
                try
                {
                    using (HttpClient http = client())
                    {
                        var request = new HttpRequestMessage(HttpMethod.Get, url);
                        request.Headers.TryAddWithoutValidation("Authorization", "Bearer " + token);
                        HttpResponseMessage response = http.SendAsync(request).GetAwaiter().GetResult();
                        string text = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                        log("GET " + url + " -> " + (int)response.StatusCode + " " + text);
                        return response.IsSuccessStatusCode ? text : "";
                    }
                }
                catch (Exception ex)
                {
                    log("GET " + url + " failed: " + (ex.InnerException ?? ex).Message);
                }
            }
            return "";
        }
    }
}
