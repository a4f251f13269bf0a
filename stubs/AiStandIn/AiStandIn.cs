// Stands in for the AI service that the program's AI client (src/Core/VarAC.Ai.cs) calls: a small
// HTTP server taking chat-completions requests (POST /v1/chat/completions, JSON with "model" and
// "messages", "Authorization: Bearer <key>") and answering from the request itself, so that every
// answer can be checked:
//  - a translation request (the system message says "Translate ... into <Language>.") returns the
//    user text with "[<Language>] " put at the start of the text inside each <NAME: ...> tag (or
//    before the whole text when it has no tag);
//  - a question returns "Question <n>: " (n = the user messages in the request, so chat context
//    shows) and then the result of a sum such as "12 * 3" in it, or else the question's word and
//    letter counts; the answer is cut to the character limit the system message gives;
//  - a request without a key is refused with 401.
// Run alone with the Program.cs beside it (see AiStandIn.csproj); tests start it in-process.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading;

namespace StandIns
{
    public class AiStandIn : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        public int port { get; }
        public int requests;
        public Action<string> log = _ => { };

        public AiStandIn(int port)
        {
            this.port = port;
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(serve) { IsBackground = true, Name = "AI stand-in" }.Start();
        }

        public string url => "http://127.0.0.1:" + port + "/v1/chat/completions";

        void serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                try
                {
                    handle(context);
                }
                catch (Exception ex)
                {
                    log("error: " + ex.Message);
                    try { reply(context, 500, "{\"error\":{\"message\":\"" + ex.Message.Replace("\"", "'") + "\"}}"); } catch (Exception) { }
                }
            }
        }

        void handle(HttpListenerContext context)
        {
            Interlocked.Increment(ref requests);
            string auth = context.Request.Headers["Authorization"] ?? "";
            if (context.Request.HttpMethod != "POST" || !context.Request.Url.AbsolutePath.EndsWith("/chat/completions"))
            {
                reply(context, 404, "{\"error\":{\"message\":\"unknown path\"}}");
                return;
            }
            if (!auth.StartsWith("Bearer ") || auth.Substring(7).Trim() == "")
            {
                reply(context, 401, "{\"error\":{\"message\":\"missing API key\"}}");
                return;
            }
            string body;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8)) body = reader.ReadToEnd();
            string system = "", model = "";
            var users = new List<string>();
            using (JsonDocument doc = JsonDocument.Parse(body))
            {
                if (doc.RootElement.TryGetProperty("model", out JsonElement m) && m.ValueKind == JsonValueKind.String) model = m.GetString();
                foreach (JsonElement message in doc.RootElement.GetProperty("messages").EnumerateArray())
                {
                    string role = message.GetProperty("role").GetString();
                    string content = message.GetProperty("content").GetString() ?? "";
                    if (role == "system") system = content;
                    if (role == "user") users.Add(content);
                }
            }
            string answer = answer_for(system, users);
            log("request (" + users.Count + " user messages) -> " + answer);
            var response = new Dictionary<string, object>
            {
                { "id", "standin-" + requests },
                { "object", "chat.completion" },
                { "model", model },
                { "choices", new object[] { new Dictionary<string, object> { { "index", 0 }, { "message", new Dictionary<string, string> { { "role", "assistant" }, { "content", answer } } }, { "finish_reason", "stop" } } } }
            };
            reply(context, 200, JsonSerializer.Serialize(response));
        }

        /// <summary>
        /// The stand-in's answer to a request: its system message and its user messages.
        /// </summary>
        public static string answer_for(string system, List<string> users)
        {
            string last = users.Count > 0 ? users[users.Count - 1] : "";
            Match translate = Regex.Match(system, @"Translate .*? into ([A-Za-z ]+)\.");
            if (translate.Success)
            {
                string language = translate.Groups[1].Value.Trim();
                if (Regex.IsMatch(last, @"<[A-Z_]+:"))
                    return Regex.Replace(last, @"<([A-Z_]+):\s*([^>]*)>", t => "<" + t.Groups[1].Value + ":[" + language + "] " + t.Groups[2].Value + ">");
                return "[" + language + "] " + last;
            }
            string result;
            Match sum = Regex.Match(last, @"(-?\d+(?:\.\d+)?)\s*([-+*/x])\s*(-?\d+(?:\.\d+)?)");
            if (sum.Success)
            {
                double a = double.Parse(sum.Groups[1].Value, CultureInfo.InvariantCulture), b = double.Parse(sum.Groups[3].Value, CultureInfo.InvariantCulture);
                string op = sum.Groups[2].Value;
                double r = op == "+" ? a + b : op == "-" ? a - b : op == "/" ? (b == 0 ? double.NaN : a / b) : a * b;
                result = sum.Groups[1].Value + " " + op + " " + sum.Groups[3].Value + " = " + r.ToString(CultureInfo.InvariantCulture);
            }
            else
            {
                string[] words = last.Split(new[] { ' ', '\t', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                result = "your question has " + words.Length + " words and " + last.Count(char.IsLetter) + " letters";
            }
            string answer = "Question " + users.Count + ": " + result;
            Match limit = Regex.Match(system, @"at most (\d+) characters");
            if (limit.Success && int.TryParse(limit.Groups[1].Value, out int max) && max > 0 && answer.Length > max) answer = answer.Substring(0, max);
            return answer;
        }

        static void reply(HttpListenerContext context, int status, string json)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(json);
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        public void Dispose()
        {
            try { listener.Close(); } catch (Exception) { }
        }
    }
}
