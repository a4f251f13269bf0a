using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace VarAC
{
    public partial class VarAC
    {
        /// <summary>
        /// The AI settings ([AI]): the gateway on, the API key (hashed; "" when no key is set),
        /// the model, the request timeout, the answer length asked for, chat context, the
        /// questions allowed per QSO (0 no limit), the callsigns served, the extra instructions,
        /// the translation language, and the chat-completions endpoint (EndpointURL, read only
        /// here).
        /// </summary>
        public static bool ai_activated;
        public static string ai_api_key_encrypted = "";
        public static string ai_model_name = "";
        public static int ai_api_timeout_seconds = 30;
        public static int ai_limit_response_characters = 200;
        public static bool ai_enable_chat_context = true;
        public static int ai_limit_interactions_per_qso;
        public static bool ai_limit_access_to_callsigns;
        public static string ai_limit_access_to_callsigns_list = "";
        public static string ai_customization_prompt = "";
        public static string ai_translate_language = "English";
        public static string ai_endpoint_url = "http://127.0.0.1:8088/v1/chat/completions";

        /// <summary>
        /// The AI agent's name, as the texts name it.
        /// </summary>
        public static string ai_agent_name = "Ada";
        /// <summary>
        /// The console's AI mode: the messages typed go to the linked station's AI gateway.
        /// </summary>
        public static bool ai_reply_mode;
        /// <summary>
        /// The last AI answer, or an error token such as {{ERROR_NO_API_KEY}}.
        /// </summary>
        public static string ai_response = "";

        /// <summary>
        /// A translation request: running, its type ("VMAIL", ...) and the translated text ("" until
        /// it arrives; the reader clears it).
        /// </summary>
        public static bool ai_translate_in_progress;
        public static string ai_translate_type = "";
        public static string ai_translate_response = "";
        /// <summary>
        /// The tags a VMail's subject and message are wrapped in for translation
        /// (tag + text + "&gt;").
        /// </summary>
        public static string ai_translate_vmail_tag_subject = "<VMAIL_SUBJECT:";
        public static string ai_translate_vmail_tag_message = "<VMAIL_MESSAGE:";

        static readonly object ai_lock = new object();
        static string ai_conversation_key = "";
        static readonly List<KeyValuePair<string, string>> ai_conversation = new List<KeyValuePair<string, string>>();
        static int ai_interactions_this_qso;

        // A localised text with its English default.
        static string ai_text(string key, string english) => localized_text(key, english);

        /// <summary>
        /// Sends a chat-completions request (system instructions, then the messages as
        /// role/content pairs) to the AI endpoint and returns the answer's text. Throws with an
        /// {{ERROR_...}} token as message when there is no key, the service refuses or times out.
        /// A key and model given (the settings window's test) stand in for the saved ones.
        /// </summary>
        public static string ai_request(string system_prompt, IEnumerable<KeyValuePair<string, string>> messages, string api_key = null, string model = null)
        {
            string key = api_key ?? unhash(ai_api_key_encrypted);
            if (key == "") throw new InvalidOperationException("{{ERROR_NO_API_KEY}}");
            var all = new List<Dictionary<string, string>> { new Dictionary<string, string> { { "role", "system" }, { "content", system_prompt } } };
            all.AddRange(messages.Select(m => new Dictionary<string, string> { { "role", m.Key }, { "content", m.Value } }));
            var body = new Dictionary<string, object> { { "model", model ?? ai_model_name }, { "messages", all } };
            using (HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(ai_api_timeout_seconds > 0 ? ai_api_timeout_seconds : 30) })
            using (HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, ai_endpoint_url))
            {
                request.Headers.TryAddWithoutValidation("Authorization", "Bearer " + key);
                request.Content = new StringContent(JsonSerializer.Serialize(body), Encoding.UTF8, "application/json");
                HttpResponseMessage response;
                try
                {
                    response = client.SendAsync(request).GetAwaiter().GetResult();
                }
                catch (TaskCanceledException)
                {
                    throw new InvalidOperationException("{{ERROR_TIMEOUT}}");
                }
                catch (HttpRequestException ex)
                {
                    throw new InvalidOperationException("{{ERROR_CONNECTION}} " + ex.Message);
                }
                string text = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                if (!response.IsSuccessStatusCode) throw new InvalidOperationException("{{ERROR_HTTP_" + (int)response.StatusCode + "}} " + text);
                using (JsonDocument doc = JsonDocument.Parse(text))
                {
                    return doc.RootElement.GetProperty("choices")[0].GetProperty("message").GetProperty("content").GetString()?.Trim() ?? "";
                }
            }
        }

        // Logs an AI error and keeps its token in ai_response.
        static void ai_report_error(string what, Exception ex)
        {
            string message = ex.Message;
            ai_response = message.StartsWith("{{") ? message.Substring(0, message.IndexOf("}}") + 2) : "{{ERROR}}";
            if (ai_response == "{{ERROR_NO_API_KEY}}")
                write_log("AI " + what + ": " + ai_text("ai_no_api_key", "no AI API key is set (Settings, AI tab)"));
            else
                write_log("AI " + what + " failed: " + message);
        }

        /// <summary>
        /// Starts an AI translation of text (its tags kept) into the translate language; the
        /// result arrives in ai_translate_response. A request while one runs is refused.
        /// </summary>
        public static void ai_translate(string type, string text)
        {
            lock (ai_lock)
            {
                if (ai_translate_in_progress)
                {
                    write_log("AI translation already in progress (" + ai_translate_type + ")");
                    return;
                }
                ai_translate_in_progress = true;
                ai_translate_type = type;
                ai_translate_response = "";
            }
            Task.Run(() =>
            {
                try
                {
                    string prompt = "Translate the text the user sends into " + ai_translate_language + ". "
                        + "Keep every tag of the form <NAME: ...> with its closing '>' exactly as it is and translate only the text inside it. "
                        + "Reply with the translated text only.";
                    string answer = ai_request(prompt, new[] { new KeyValuePair<string, string>("user", text) });
                    ai_response = answer;
                    ai_translate_response = answer;
                    write_log("AI translation (" + type + ") into " + ai_translate_language + " done");
                }
                catch (Exception ex)
                {
                    ai_report_error("translation", ex);
                }
                finally
                {
                    ai_translate_in_progress = false;
                }
            });
        }

        /// <summary>
        /// The link's hand-over of a tag it doesn't answer itself: a chat line for this station's
        /// AI gateway (tag_ai_prompt_prefix + question) is answered; the BBS's tags go to the BBS.
        /// </summary>
        static partial void link_tag_received_elsewhere(string tag, string value, string text, ref bool handled)
        {
            if (bbs_tag_taken(tag, value)) { handled = true; return; }
            if (tag == tag_ai_prompt_prefix)
            {
                ai_answer_prompt(connected_to_fullcallsign != "" ? connected_to_fullcallsign : connected_to_callsign, text);
                handled = true;
            }
        }

        /// <summary>
        /// Answers a question that the linked station sent to this station's AI gateway (a chat
        /// line starting with tag_ai_prompt_prefix): the answer, or why there is none, is queued
        /// as a chat message to that station. Nothing is done while the gateway is off.
        /// </summary>
        public static Task ai_answer_prompt(string from_callsign, string prompt)
        {
            if (!ai_activated)
            {
                write_log("AI prompt from " + from_callsign + " ignored: the AI gateway is off");
                return Task.CompletedTask;
            }
            string question = (prompt ?? "").Trim();
            if (question.ToUpper().StartsWith(tag_ai_prompt_prefix)) question = question.Substring(tag_ai_prompt_prefix.Length).Trim();
            string call = (from_callsign ?? "").ToUpper();
            if (ai_limit_access_to_callsigns)
            {
                var allowed = ai_limit_access_to_callsigns_list.ToUpper().Split(new[] { ',', ' ', ';' }, StringSplitOptions.RemoveEmptyEntries);
                if (!allowed.Contains(call) && !allowed.Contains(call.Split('/', '-')[0]))
                {
                    write_log("AI prompt from " + call + " refused: not in the callsigns served");
                    message_queue.Enqueue(ai_text("ai_gateway_not_allowed", "Sorry, this AI gateway serves selected callsigns only."));
                    return Task.CompletedTask;
                }
            }
            List<KeyValuePair<string, string>> messages;
            lock (ai_lock)
            {
                string key = current_qso_guid + "|" + call;
                if (key != ai_conversation_key)
                {
                    ai_conversation_key = key;
                    ai_conversation.Clear();
                    ai_interactions_this_qso = 0;
                }
                if (ai_limit_interactions_per_qso > 0 && ai_interactions_this_qso >= ai_limit_interactions_per_qso)
                {
                    write_log("AI prompt from " + call + " refused: " + ai_limit_interactions_per_qso + " questions asked in this QSO");
                    message_queue.Enqueue(ai_text("ai_gateway_limit_reached", "The limit of {{limit}} AI questions for this QSO was reached.").Replace("{{limit}}", ai_limit_interactions_per_qso.ToString()));
                    return Task.CompletedTask;
                }
                ai_interactions_this_qso++;
                if (!ai_enable_chat_context) ai_conversation.Clear();
                ai_conversation.Add(new KeyValuePair<string, string>("user", question));
                messages = ai_conversation.ToList();
            }
            write_log("AI prompt from " + call + ": " + question);
            return Task.Run(() =>
            {
                try
                {
                    string system = "You are " + ai_agent_name + ", an AI assistant answering questions that radio amateurs send over a keyboard chat link; this question comes from " + call + ". "
                        + "Answer in plain text in at most " + ai_limit_response_characters + " characters."
                        + (ai_customization_prompt.Trim() != "" ? " " + ai_customization_prompt.Trim() : "");
                    string answer = ai_request(system, messages);
                    ai_response = answer;
                    lock (ai_lock)
                    {
                        if (ai_enable_chat_context) ai_conversation.Add(new KeyValuePair<string, string>("assistant", answer));
                    }
                    message_queue.Enqueue(answer.Replace("\r\n", "\n"));
                    write_log("AI answer to " + call + " queued (" + answer.Length + " characters)");
                }
                catch (Exception ex)
                {
                    ai_report_error("answer to " + call, ex);
                    message_queue.Enqueue(ai_text("ai_gateway_not_available", "{{agent}} can't answer right now.").Replace("{{agent}}", ai_agent_name));
                }
            });
        }
    }
}
