using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using MailKit;
using MailKit.Net.Imap;
using MailKit.Net.Smtp;
using MailKit.Search;
using MailKit.Security;
using MimeKit;

namespace VarAC
{
    public partial class VarAC
    {
        // The email gateway ([EMAIL_GATEWAY]): VMail addressed to an email address (my outbox, or
        // parked here by stations the gateway serves) is sent through SMTP; the emails that come
        // in by IMAP become VMail for the callsign in brackets in their subject ("Re: hello
        // [K1ABC]", as the gateway's emails carry it): my inbox when it is mine, otherwise parked
        // here for that station, which gets it when it links.

        /// <summary>
        /// The gateway is on ([EMAIL_GATEWAY] EnableEmailGateway), and VMail to email waiting here
        /// goes through a linked gateway without asking ([EMAIL_GATEWAY] AutoRelay).
        /// </summary>
        public static bool email_gateway_enabled;
        public static bool email_gateway_auto_relay;
        /// <summary>
        /// The answer of the relay-to-gateway window (Form44) for this link.
        /// </summary>
        public static bool email_gateway_auto_relay_during_this_connection;
        /// <summary>
        /// The inquiry window's (Form38) gateway address request was used in this link.
        /// </summary>
        public static bool email_gateway_address_request_used;

        /// <summary>
        /// The gateway's settings as the profile holds them (passwords given back by unhash).
        /// </summary>
        public class email_gateway_config
        {
            public string from_address = "", default_reply_to = "VMAIL";
            public bool limit_access;
            public string[] allowed_callsigns = new string[0];
            public string smtp_host = "", smtp_user = "", smtp_password = "";
            public int smtp_port = 25, smtp_timeout_seconds = 30, smtp_retries_limit = 3;
            public bool smtp_tls;
            public bool imap_enabled;
            public string imap_host = "", imap_user = "", imap_password = "";
            public int imap_port = 143, imap_timeout_seconds = 30, imap_polling_minutes = 5;
            public bool imap_ssl;
        }

        static Thread email_gateway_thread;
        static DateTime email_gateway_last_poll = DateTime.MinValue;
        static readonly Dictionary<string, int> email_gateway_failures = new Dictionary<string, int>();
        static readonly object email_gateway_lock = new object();

        /// <summary>
        /// Reads the [EMAIL_GATEWAY] settings.
        /// </summary>
        public static email_gateway_config email_gateway_settings()
        {
            IniFile ini = new IniFile(varac_ini_file);
            Func<string, string> read = key => ini.Read(key, "EMAIL_GATEWAY").Trim();
            Func<string, int, int> number = (key, otherwise) => int.TryParse(read(key), out int v) ? v : otherwise;
            var c = new email_gateway_config
            {
                from_address = read("FromSMTPEmailAddress"),
                default_reply_to = read("DefaultReplyTo") == "EMAIL" ? "EMAIL" : "VMAIL",
                limit_access = read("LimitAccessToCallsigns") == "ON",
                allowed_callsigns = read("LimitAccessToCallsignsList").ToUpper().Split(new[] { ',', ' ', ';' }, StringSplitOptions.RemoveEmptyEntries),
                smtp_host = read("SMTPServer"),
                smtp_port = number("SMTPPort", 25),
                smtp_user = read("SMTPUsername"),
                smtp_password = unhash(read("SMTPPasswordEncrypted")),
                smtp_tls = read("EnableTLS") == "ON",
                smtp_timeout_seconds = number("SMTPTimeoutSeconds", 30),
                smtp_retries_limit = number("SMTPRetriesLimit", 3),
                imap_enabled = read("IMAPEnableIncomingEmails") == "ON",
                imap_host = read("IMAPServer"),
                imap_port = number("IMAPPort", 143),
                imap_user = read("IMAPUsername"),
                imap_password = unhash(read("IMAPPasswordEncrypted")),
                imap_ssl = read("IMAPEnableSSL") == "ON",
                imap_timeout_seconds = number("IMAPTimeoutSeconds", 30),
                imap_polling_minutes = Math.Max(1, number("IMAPPollingInterval", 5)),
            };
            return c;
        }

        /// <summary>
        /// Whether the gateway serves a station: all of them, or those listed when access is limited.
        /// </summary>
        public static bool email_gateway_serves(string callsign)
        {
            email_gateway_config c = email_gateway_settings();
            if (!c.limit_access) return true;
            string b = link_base_callsign(callsign);
            return c.allowed_callsigns.Any(x => link_base_callsign(x) == b);
        }

        /// <summary>
        /// Starts the gateway's loop (once): while the gateway is on, it sends the VMail to email
        /// waiting here and fetches the incoming emails every polling interval.
        /// </summary>
        public static void email_gateway_start()
        {
            if (email_gateway_thread != null) return;
            email_gateway_thread = new Thread(() =>
            {
                while (true)
                {
                    try
                    {
                        Thread.Sleep(5000);
                        if (!feature_email_gateway || !email_gateway_enabled) continue;
                        email_gateway_send_pending();
                        email_gateway_config c = email_gateway_settings();
                        if (c.imap_enabled && c.imap_host != "" && (DateTime.UtcNow - email_gateway_last_poll).TotalMinutes >= c.imap_polling_minutes)
                        {
                            email_gateway_last_poll = DateTime.UtcNow;
                            email_gateway_fetch_incoming();
                        }
                    }
                    catch (ThreadAbortException)
                    {
                        return;
                    }
                    catch (Exception ex)
                    {
                        write_log("ERROR in the email gateway: " + ex.Message);
                    }
                }
            }) { IsBackground = true, Name = "email gateway" };
            email_gateway_thread.Start();
        }

        /// <summary>
        /// Stops the gateway's loop.
        /// </summary>
        public static void email_gateway_stop()
        {
            Thread t = email_gateway_thread;
            email_gateway_thread = null;
            try { t?.Abort(); } catch (Exception) { }
        }

        /// <summary>
        /// Sends through SMTP the VMail to email waiting here (my outbox and what stations parked
        /// here for the gateway); each one sent moves to Sent. A VMail that fails more often than
        /// the retries limit stops the gateway until the user turns it on again. Returns how many
        /// went.
        /// </summary>
        public static int email_gateway_send_pending()
        {
            lock (email_gateway_lock)
            {
                int sent = 0;
                List<vmail_item> pending = read_vmails("v.folder_id IN (3, 4) AND v.is_deleted = 0 AND v.send_to_email = 1", cmd => { });
                if (pending.Count == 0) return 0;
                email_gateway_config c = email_gateway_settings();
                foreach (vmail_item v in pending)
                {
                    if (v.guid == mailbox_outbox_guid_being_sent) continue;
                    try
                    {
                        email_gateway_send_vmail(v, c);
                        run_vmail_update("UPDATE vmail SET sent_time = IFNULL(sent_time, @value) WHERE guid = @guid", v.guid, DateTime.UtcNow);
                        set_vmail_folder(v.guid, 2);
                        mailbox_form_need_refresh = true;
                        email_gateway_failures.Remove(v.guid);
                        sent++;
                        write_log("Email gateway: VMail " + v.guid + " from " + v.vmail_from + " sent to " + v.vmail_to);
                    }
                    catch (Exception ex)
                    {
                        int failures = email_gateway_failures.TryGetValue(v.guid, out int n) ? n + 1 : 1;
                        email_gateway_failures[v.guid] = failures;
                        write_log("ERROR email gateway: VMail " + v.guid + " to " + v.vmail_to + " not sent (try " + failures + "): " + ex.Message);
                        if (failures > c.smtp_retries_limit)
                        {
                            email_gateway_failures.Clear();
                            email_gateway_enabled = false;
                            write_log("Email gateway stopped: sending failed " + failures + " times");
                            show_map_notice("WARNING", email_gateway_text("notice_stopped_header", "Email gateway stopped"),
                                email_gateway_text("notice_stopped_details", "Sending email failed {{count}} times: {{error}}\nCheck the SMTP settings, then turn the gateway on again.").Replace("{{count}}", failures.ToString()).Replace("{{error}}", ex.Message));
                        }
                        break;
                    }
                }
                return sent;
            }
        }

        static string email_gateway_text(string key, string english) => localized_text("email_gateway_" + key, english);

        /// <summary>
        /// One VMail as an email: from the gateway's address, the sender's callsign in brackets in
        /// the subject; replies come back to the gateway (DefaultReplyTo VMAIL) or go to the
        /// sender's own email address (EMAIL). A raw email carries the message alone, otherwise a
        /// line tells where it comes from. Throws when it can't be sent.
        /// </summary>
        public static void email_gateway_send_vmail(vmail_item v, email_gateway_config c)
        {
            string from_call = link_base_callsign(v.vmail_from);
            var message = new MimeMessage();
            message.From.Add(new MailboxAddress(from_call + " via " + software_name, c.from_address));
            message.To.Add(MailboxAddress.Parse(v.vmail_to.Trim()));
            bool reply_by_email = c.default_reply_to == "EMAIL" && v.reply_to_email.Contains("@");
            message.ReplyTo.Add(MailboxAddress.Parse(reply_by_email ? v.reply_to_email.Trim() : c.from_address));
            message.Subject = (v.subject.Trim() == "" ? "VMail" : v.subject.Trim()) + " [" + from_call + "]";
            string text = (v.msg ?? "").Replace("//n", "\n").Replace("\n", Environment.NewLine);
            if (!v.raw_email)
            {
                text = "VMail from " + from_call + (v.vmail_via != "" ? " via " + v.vmail_via : "") + ", sent by the " + software_name + " email gateway of " + mycallsign + "." + Environment.NewLine
                    + (reply_by_email ? "" : "To answer, reply to this email and keep [" + from_call + "] in the subject." + Environment.NewLine)
                    + Environment.NewLine + text;
            }
            var body = new BodyBuilder { TextBody = text };
            foreach (string path in v.attachments.Where(File.Exists)) body.Attachments.Add(path);
            message.Body = body.ToMessageBody();
            smtp_send(message, c);
        }

        static void smtp_send(MimeMessage message, email_gateway_config c)
        {
            if (c.smtp_host == "") throw new InvalidOperationException("no SMTP server set");
            if (c.from_address == "") throw new InvalidOperationException("no gateway email address set");
            using (var client = new SmtpClient())
            {
                client.Timeout = c.smtp_timeout_seconds * 1000;
                SecureSocketOptions security = !c.smtp_tls ? SecureSocketOptions.None : c.smtp_port == 465 ? SecureSocketOptions.SslOnConnect : SecureSocketOptions.StartTls;
                client.Connect(c.smtp_host, c.smtp_port, security);
                if (c.smtp_user != "") client.Authenticate(c.smtp_user, c.smtp_password);
                client.Send(message);
                client.Disconnect(true);
            }
        }

        /// <summary>
        /// Fetches the unseen emails by IMAP and makes each a VMail for the callsign its subject
        /// names (in my inbox when it is mine, parked here for others); an email that names no
        /// callsign, or one the gateway doesn't serve, is left aside. Each email handled is marked
        /// seen. Returns how many VMails were made.
        /// </summary>
        public static int email_gateway_fetch_incoming()
        {
            lock (email_gateway_lock)
            {
                email_gateway_config c = email_gateway_settings();
                if (c.imap_host == "") return 0;
                int made = 0;
                try
                {
                    using (var client = new ImapClient())
                    {
                        client.Timeout = c.imap_timeout_seconds * 1000;
                        client.Connect(c.imap_host, c.imap_port, c.imap_ssl ? SecureSocketOptions.SslOnConnect : SecureSocketOptions.None);
                        client.Authenticate(c.imap_user, c.imap_password);
                        IMailFolder inbox = client.Inbox;
                        inbox.Open(FolderAccess.ReadWrite);
                        foreach (UniqueId uid in inbox.Search(SearchQuery.NotSeen))
                        {
                            MimeMessage message = inbox.GetMessage(uid);
                            if (email_gateway_store_incoming(message, c)) made++;
                            inbox.AddFlags(uid, MessageFlags.Seen, true);
                        }
                        client.Disconnect(true);
                    }
                }
                catch (Exception ex)
                {
                    write_log("ERROR email gateway: fetching emails from " + c.imap_host + ":" + c.imap_port + ": " + ex.Message);
                }
                return made;
            }
        }

        // An incoming email as a VMail; false when it names no callsign the gateway serves.
        static bool email_gateway_store_incoming(MimeMessage message, email_gateway_config c)
        {
            string subject = message.Subject ?? "";
            string callsign = "";
            foreach (Match m in Regex.Matches(subject, @"\[([A-Za-z0-9/]+(-\d+)?)\]"))
            {
                if (validate_callsign(link_base_callsign(m.Groups[1].Value))) { callsign = m.Groups[1].Value.ToUpper(); break; }
            }
            if (callsign == "")
            {
                // user+CALL@host addresses name the callsign too.
                foreach (MailboxAddress to in message.To.Mailboxes)
                {
                    Match m = Regex.Match(to.Address ?? "", @"\+([A-Za-z0-9/]+)@");
                    if (m.Success && validate_callsign(link_base_callsign(m.Groups[1].Value))) { callsign = m.Groups[1].Value.ToUpper(); break; }
                }
            }
            string sender = message.From.Mailboxes.Select(a => a.Address).FirstOrDefault() ?? "";
            if (callsign == "")
            {
                write_log("Email gateway: email from " + sender + " (" + subject + ") names no callsign, left aside");
                return false;
            }
            if (c.limit_access && !c.allowed_callsigns.Any(x => link_base_callsign(x) == link_base_callsign(callsign)))
            {
                write_log("Email gateway: email from " + sender + " for " + callsign + " refused, the gateway doesn't serve that callsign");
                return false;
            }
            string text = message.TextBody;
            if (text == null && message.HtmlBody != null) text = System.Net.WebUtility.HtmlDecode(Regex.Replace(message.HtmlBody, "<[^>]+>", " "));
            bool mine = link_base_callsign(callsign) == link_base_callsign(mycallsign);
            var v = new vmail_item
            {
                folder_id = mine ? 1 : 4,
                vmail_to = callsign,
                vmail_from = sender,
                vmail_via = mycallsign,
                subject = Regex.Replace(subject, @"\s*\[" + Regex.Escape(callsign) + @"\]", "", RegexOptions.IgnoreCase).Trim(),
                msg = (text ?? "").Trim(),
                sent_time = message.Date != DateTimeOffset.MinValue ? message.Date.UtcDateTime : (DateTime?)null,
                reply_to_email = message.ReplyTo.Mailboxes.Select(a => a.Address).FirstOrDefault() ?? sender,
                raw_email = true,
            };
            if (store_vmail(v) == "") return false;
            write_log("Email gateway: email from " + sender + " stored as VMail " + v.guid + " for " + callsign + (mine ? "" : " (parked here)"));
            if (!mine) vmail_queue_relay_notification(callsign);
            return true;
        }

        /// <summary>
        /// Sends an alert by email through the gateway's SMTP server (in the background): the
        /// alert's name and tag, who triggered it, on which frequency, and the text heard.
        /// </summary>
        public static void email_gateway_send_alert(string email_to, string alert_tag, string alert_name, string from_callsign, string text, long frequency)
        {
            System.Threading.Tasks.Task.Run(() =>
            {
                try
                {
                    email_gateway_config c = email_gateway_settings();
                    var message = new MimeMessage();
                    message.From.Add(new MailboxAddress(software_name + " " + mycallsign, c.from_address));
                    message.To.Add(MailboxAddress.Parse(email_to));
                    message.Subject = "Alert " + (alert_name != "" ? alert_name : alert_tag) + ": " + from_callsign;
                    message.Body = new TextPart("plain")
                    {
                        Text = "Alert " + alert_tag + (alert_name != "" ? " (" + alert_name + ")" : "") + " triggered by " + from_callsign
                            + (frequency > 0 ? " on " + convert_freq_long_to_string(frequency) : "") + " at " + DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm") + " UTC, heard by " + mycallsign + "."
                            + Environment.NewLine + Environment.NewLine + desanitize_text(text ?? ""),
                    };
                    smtp_send(message, c);
                    write_log("Email gateway: alert " + alert_tag + " from " + from_callsign + " sent to " + email_to);
                }
                catch (Exception ex)
                {
                    write_log("ERROR email gateway: alert " + alert_tag + " to " + email_to + " not sent: " + ex.Message);
                }
            });
        }
    }
}
