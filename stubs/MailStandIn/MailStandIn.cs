// Stands in for the mail server that the program's email gateway (src/Core/VarAC.EmailGateway.cs)
// talks to through MailKit: an SMTP server that takes messages and an IMAP server that serves
// them back, both on 127.0.0.1, keeping the messages as files in a folder:
//   <folder>/<address>/<uid>.eml     one message delivered to <address> (one copy per RCPT TO)
//   <folder>/<address>/<uid>.seen    marks it seen (\Seen flag)
// An IMAP login by <address> sees <folder>/<address>/ as its INBOX.
// Only what MailKit's SmtpClient (EHLO, AUTH PLAIN/LOGIN, MAIL, RCPT, DATA, RSET, NOOP, QUIT) and
// ImapClient (CAPABILITY, LOGIN, LIST, SELECT/EXAMINE, UID SEARCH, UID FETCH, UID STORE, NOOP,
// CLOSE, LOGOUT) send for connecting without TLS, logging in, sending, searching, fetching and
// flagging is served. With a user and password given, other credentials are refused.
// Run alone with the Program.cs beside it (see MailStandIn.csproj); tests start it in-process.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace StandIns
{
    public class MailStandIn : IDisposable
    {
        readonly TcpListener smtp_listener, imap_listener;
        public int smtp_port { get; }
        public int imap_port { get; }
        public string folder { get; }
        public string user, password;
        public Action<string> log = _ => { };
        static readonly object files_lock = new object();
        volatile bool stopped;

        public MailStandIn(string folder, int smtp_port, int imap_port, string user = "", string password = "")
        {
            this.folder = folder;
            this.user = user ?? "";
            this.password = password ?? "";
            Directory.CreateDirectory(folder);
            smtp_listener = new TcpListener(IPAddress.Loopback, smtp_port);
            smtp_listener.Start();
            this.smtp_port = ((IPEndPoint)smtp_listener.LocalEndpoint).Port;
            imap_listener = new TcpListener(IPAddress.Loopback, imap_port);
            imap_listener.Start();
            this.imap_port = ((IPEndPoint)imap_listener.LocalEndpoint).Port;
            new Thread(() => accept(smtp_listener, serve_smtp)) { IsBackground = true, Name = "SMTP stand-in" }.Start();
            new Thread(() => accept(imap_listener, serve_imap)) { IsBackground = true, Name = "IMAP stand-in" }.Start();
        }

        /// <summary>The messages delivered to an address, oldest first (their raw text).</summary>
        public List<string> messages_for(string address)
        {
            lock (files_lock)
            {
                return uids(address).Select(u => File.ReadAllText(Path.Combine(box(address), u + ".eml"))).ToList();
            }
        }

        /// <summary>Puts a message (raw RFC 822 text) into an address's mailbox; gives its uid.</summary>
        public int deliver(string address, string raw)
        {
            lock (files_lock)
            {
                string dir = box(address);
                Directory.CreateDirectory(dir);
                int uid = uids(address).DefaultIfEmpty(0).Max() + 1;
                File.WriteAllText(Path.Combine(dir, uid + ".eml"), raw);
                log("delivered message " + uid + " to " + address);
                return uid;
            }
        }

        string box(string address) => Path.Combine(folder, (address ?? "").Trim().ToLowerInvariant());

        List<int> uids(string address)
        {
            string dir = box(address);
            if (!Directory.Exists(dir)) return new List<int>();
            return Directory.GetFiles(dir, "*.eml").Select(f => int.TryParse(Path.GetFileNameWithoutExtension(f), out int u) ? u : 0).Where(u => u > 0).OrderBy(u => u).ToList();
        }

        bool seen(string address, int uid) => File.Exists(Path.Combine(box(address), uid + ".seen"));

        bool credentials_ok(string u, string p) => user == "" || (u == user && p == password);

        void accept(TcpListener listener, Action<TcpClient> serve)
        {
            while (!stopped)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                new Thread(() =>
                {
                    try { using (client) serve(client); }
                    catch (Exception ex) { log("session ended: " + ex.Message); }
                }) { IsBackground = true }.Start();
            }
        }

        // Reads one line ending in CRLF (or LF) as Latin-1 bytes, without the line end; null at the end.
        static string read_line(Stream s)
        {
            var sb = new StringBuilder();
            while (true)
            {
                int b = s.ReadByte();
                if (b < 0) return sb.Length > 0 ? sb.ToString() : null;
                if (b == '\n') break;
                sb.Append((char)b);
            }
            if (sb.Length > 0 && sb[sb.Length - 1] == '\r') sb.Length--;
            return sb.ToString();
        }

        static void write(Stream s, string text)
        {
            byte[] b = Encoding.UTF8.GetBytes(text);
            s.Write(b, 0, b.Length);
            s.Flush();
        }

        static string b64(string text)
        {
            try { return Encoding.UTF8.GetString(Convert.FromBase64String(text.Trim())); }
            catch (FormatException) { return ""; }
        }

        // ---------------- SMTP ----------------

        void serve_smtp(TcpClient client)
        {
            Stream s = client.GetStream();
            write(s, "220 localhost mail stand-in ESMTP ready\r\n");
            string from = "";
            var rcpts = new List<string>();
            bool authed = user == "";
            while (true)
            {
                string line = read_line(s);
                if (line == null) return;
                string verb = line.Split(' ')[0].ToUpperInvariant();
                string arg = line.Length > verb.Length ? line.Substring(verb.Length).Trim() : "";
                switch (verb)
                {
                    case "EHLO":
                        write(s, "250-localhost\r\n250-8BITMIME\r\n250-SIZE 10485760\r\n250 AUTH PLAIN LOGIN\r\n");
                        break;
                    case "HELO":
                        write(s, "250 localhost\r\n");
                        break;
                    case "AUTH":
                        {
                            string[] p = arg.Split(' ');
                            string u = "", pw = "";
                            if (p[0].ToUpperInvariant() == "PLAIN")
                            {
                                string data = p.Length > 1 ? p[1] : null;
                                if (data == null) { write(s, "334 \r\n"); data = read_line(s) ?? ""; }
                                string[] f = b64(data).Split('\0');
                                if (f.Length >= 3) { u = f[1]; pw = f[2]; }
                            }
                            else if (p[0].ToUpperInvariant() == "LOGIN")
                            {
                                if (p.Length > 1) u = b64(p[1]);
                                else { write(s, "334 VXNlcm5hbWU6\r\n"); u = b64(read_line(s) ?? ""); }
                                write(s, "334 UGFzc3dvcmQ6\r\n");
                                pw = b64(read_line(s) ?? "");
                            }
                            else { write(s, "504 mechanism not supported\r\n"); break; }
                            authed = credentials_ok(u, pw);
                            log("SMTP AUTH " + u + (authed ? " accepted" : " refused"));
                            write(s, authed ? "235 2.7.0 Authentication successful\r\n" : "535 5.7.8 Authentication credentials invalid\r\n");
                        }
                        break;
                    case "MAIL":
                        if (!authed) { write(s, "530 5.7.0 Authentication required\r\n"); break; }
                        from = address_in(arg);
                        rcpts.Clear();
                        write(s, "250 2.1.0 OK\r\n");
                        break;
                    // RCPT is accepted without an earlier MAIL, and after a DATA the old sender
                    // still stands for the next RCPT and DATA. An SMTP server keeping the RFC 5321
                    // command order answers 503 to RCPT before MAIL.
                    case "RCPT":
                        if (!authed) { write(s, "530 5.7.0 Authentication required\r\n"); break; }
                        rcpts.Add(address_in(arg));
                        write(s, "250 2.1.5 OK\r\n");
                        break;
                    case "DATA":
                        if (rcpts.Count == 0) { write(s, "554 5.5.1 No valid recipients\r\n"); break; }
                        write(s, "354 Start mail input; end with <CRLF>.<CRLF>\r\n");
                        var raw = new MemoryStream();
                        while (true)
                        {
                            string l = read_line(s);
                            if (l == null) return;
                            if (l == ".") break;
                            if (l.StartsWith(".")) l = l.Substring(1);
                            byte[] lb = Encoding.GetEncoding(28591).GetBytes(l + "\r\n");
                            raw.Write(lb, 0, lb.Length);
                        }
                        string text = Encoding.UTF8.GetString(raw.ToArray());
                        foreach (string r in rcpts) deliver(r, text);
                        log("SMTP message from " + from + " to " + string.Join(", ", rcpts));
                        rcpts.Clear();
                        write(s, "250 2.0.0 OK queued\r\n");
                        break;
                    case "RSET":
                        from = "";
                        rcpts.Clear();
                        write(s, "250 2.0.0 OK\r\n");
                        break;
                    case "NOOP":
                        write(s, "250 2.0.0 OK\r\n");
                        break;
                    case "QUIT":
                        write(s, "221 2.0.0 Bye\r\n");
                        return;
                    default:
                        write(s, "502 5.5.2 Command not implemented\r\n");
                        break;
                }
            }
        }

        static string address_in(string arg)
        {
            Match m = Regex.Match(arg, "<([^>]*)>");
            return m.Success ? m.Groups[1].Value : arg.Split(':').Last().Trim();
        }

        // ---------------- IMAP ----------------

        void serve_imap(TcpClient client)
        {
            Stream s = client.GetStream();
            write(s, "* OK [CAPABILITY IMAP4rev1] mail stand-in IMAP ready\r\n");
            string login = "";
            bool selected = false;
            while (true)
            {
                string line = read_line(s);
                if (line == null) return;
                List<string> args = imap_args(s, line);
                if (args.Count < 2) { write(s, "* BAD empty command\r\n"); continue; }
                string tag = args[0];
                string cmd = args[1].ToUpperInvariant();
                bool uid = false;
                if (cmd == "UID" && args.Count > 2)
                {
                    uid = true;
                    args.RemoveAt(1);
                    cmd = args[1].ToUpperInvariant();
                }
                List<string> a = args.Skip(2).ToList();
                switch (cmd)
                {
                    case "CAPABILITY":
                        write(s, "* CAPABILITY IMAP4rev1\r\n" + tag + " OK CAPABILITY completed\r\n");
                        break;
                    case "NOOP":
                    case "CHECK":
                        write(s, tag + " OK " + cmd + " completed\r\n");
                        break;
                    case "LOGIN":
                        if (a.Count >= 2 && credentials_ok(a[0], a[1]))
                        {
                            login = a[0];
                            log("IMAP LOGIN " + login);
                            write(s, tag + " OK [CAPABILITY IMAP4rev1] LOGIN completed\r\n");
                        }
                        else
                        {
                            log("IMAP LOGIN " + (a.Count > 0 ? a[0] : "") + " refused");
                            write(s, tag + " NO [AUTHENTICATIONFAILED] Invalid credentials\r\n");
                        }
                        break;
                    case "LIST":
                    case "LSUB":
                        if (login == "") { write(s, tag + " NO not logged in\r\n"); break; }
                        {
                            // Any non-empty pattern lists INBOX and the reference argument is
                            // ignored, so a LIST for another name still gives INBOX. A real IMAP
                            // server lists only the mailboxes the pattern matches. An empty
                            // pattern gives the hierarchy delimiter, as a real server does.
                            string pattern = a.Count > 1 ? a[1] : "";
                            if (pattern == "") write(s, "* " + cmd + " (\\Noselect) \"/\" \"\"\r\n");
                            else write(s, "* " + cmd + " (\\HasNoChildren) \"/\" INBOX\r\n");
                            write(s, tag + " OK " + cmd + " completed\r\n");
                        }
                        break;
                    case "SELECT":
                    case "EXAMINE":
                        if (login == "") { write(s, tag + " NO not logged in\r\n"); break; }
                        if (a.Count == 0 || a[0].ToUpperInvariant() != "INBOX") { write(s, tag + " NO [NONEXISTENT] no such mailbox\r\n"); break; }
                        lock (files_lock)
                        {
                            List<int> list = uids(login);
                            selected = true;
                            write(s, "* FLAGS (\\Seen \\Deleted)\r\n* OK [PERMANENTFLAGS (\\Seen \\Deleted)] flags\r\n* " + list.Count + " EXISTS\r\n* 0 RECENT\r\n* OK [UIDVALIDITY 1] UIDs valid\r\n* OK [UIDNEXT " + (list.DefaultIfEmpty(0).Max() + 1) + "] next uid\r\n");
                            write(s, tag + " OK [" + (cmd == "SELECT" ? "READ-WRITE" : "READ-ONLY") + "] " + cmd + " completed\r\n");
                        }
                        break;
                    case "SEARCH":
                        if (!selected) { write(s, tag + " NO no mailbox selected\r\n"); break; }
                        lock (files_lock)
                        {
                            List<int> list = uids(login);
                            string criteria = string.Join(" ", a).ToUpperInvariant();
                            var hits = new List<int>();
                            for (int i = 0; i < list.Count; i++)
                            {
                                bool is_seen = seen(login, list[i]);
                                // Only SEEN, UNSEEN and NOT SEEN in the criteria have an effect;
                                // UNSEEN is tested first because it contains SEEN. Every other
                                // key, such as FROM or SINCE, matches each message, where a real
                                // IMAP server applies it.
                                bool ok = criteria.Contains("UNSEEN") || criteria.Contains("NOT SEEN") ? !is_seen : criteria.Contains("SEEN") ? is_seen : true;
                                if (ok) hits.Add(uid ? list[i] : i + 1);
                            }
                            write(s, "* SEARCH" + string.Concat(hits.Select(h => " " + h)) + "\r\n" + tag + " OK SEARCH completed\r\n");
                        }
                        break;
                    case "FETCH":
                        if (!selected || a.Count < 2) { write(s, tag + " BAD FETCH needs a set and items\r\n"); break; }
                        lock (files_lock)
                        {
                            List<int> list = uids(login);
                            string items = string.Join(" ", a.Skip(1)).ToUpperInvariant();
                            foreach (int i in set_indexes(a[0], list, uid))
                            {
                                int u = list[i];
                                byte[] msg = File.ReadAllBytes(Path.Combine(box(login), u + ".eml"));
                                var parts = new List<string> { "UID " + u };
                                // Only \Seen is ever kept or reported, though \Deleted is
                                // advertised in FLAGS and PERMANENTFLAGS. A real IMAP server keeps
                                // and returns every stored flag.
                                if (items.Contains("FLAGS")) parts.Add("FLAGS (" + (seen(login, u) ? "\\Seen" : "") + ")");
                                if (items.Contains("RFC822.SIZE")) parts.Add("RFC822.SIZE " + msg.Length);
                                if (items.Contains("INTERNALDATE")) parts.Add("INTERNALDATE \"" + File.GetLastWriteTime(Path.Combine(box(login), u + ".eml")).ToString("dd-MMM-yyyy HH:mm:ss +0000", System.Globalization.CultureInfo.InvariantCulture) + "\"");
                                // The message is sent only for BODY[], BODY.PEEK[] or RFC822, and
                                // it is always labelled BODY[]. Sections such as BODY[HEADER] or
                                // BODY[TEXT] send nothing, and RFC822 comes back under another
                                // name. A real IMAP server returns each requested item under its
                                // own name.
                                bool body = items.Contains("BODY[]") || items.Contains("BODY.PEEK[]") || items.Contains("RFC822)") || items.EndsWith("RFC822");
                                write(s, "* " + (i + 1) + " FETCH (" + string.Join(" ", parts));
                                if (body)
                                {
                                    write(s, " BODY[] {" + msg.Length + "}\r\n");
                                    s.Write(msg, 0, msg.Length);
                                    // The seen marker is written even after EXAMINE, whose
                                    // READ-ONLY answer a real IMAP server honours by leaving flags
                                    // unchanged. A FLAGS item already sent in this same response
                                    // still shows the state from before the marker was written.
                                    if (!items.Contains("PEEK")) File.WriteAllText(Path.Combine(box(login), u + ".seen"), "");
                                }
                                write(s, ")\r\n");
                            }
                            write(s, tag + " OK FETCH completed\r\n");
                        }
                        break;
                    case "STORE":
                        if (!selected || a.Count < 3) { write(s, tag + " BAD STORE needs a set, an action and flags\r\n"); break; }
                        lock (files_lock)
                        {
                            List<int> list = uids(login);
                            string action = a[1].ToUpperInvariant();
                            // STORE acts only on \Seen with +FLAGS or -FLAGS. Plain FLAGS, which
                            // on a real IMAP server replaces the whole flag set, leaves the files
                            // unchanged, and so does any other flag.
                            bool set_seen = string.Join(" ", a.Skip(2)).ToUpperInvariant().Contains("\\SEEN");
                            foreach (int i in set_indexes(a[0], list, uid))
                            {
                                string marker = Path.Combine(box(login), list[i] + ".seen");
                                if (set_seen && action.StartsWith("+")) File.WriteAllText(marker, "");
                                else if (set_seen && action.StartsWith("-")) File.Delete(marker);
                                if (!action.Contains(".SILENT")) write(s, "* " + (i + 1) + " FETCH (UID " + list[i] + " FLAGS (" + (File.Exists(marker) ? "\\Seen" : "") + "))\r\n");
                            }
                            write(s, tag + " OK STORE completed\r\n");
                        }
                        break;
                    case "CLOSE":
                        // CLOSE only deselects the mailbox. A real IMAP server also expunges
                        // messages marked \Deleted in a mailbox opened read-write, which cannot
                        // arise here because \Deleted is never stored.
                        selected = false;
                        write(s, tag + " OK CLOSE completed\r\n");
                        break;
                    case "LOGOUT":
                        write(s, "* BYE logging out\r\n" + tag + " OK LOGOUT completed\r\n");
                        return;
                    default:
                        write(s, tag + " BAD " + cmd + " not supported here\r\n");
                        break;
                }
            }
        }

        // The indexes (0-based) in list that a sequence set ("1:3,5", "4:*") names, by uid or by
        // sequence number.
        static IEnumerable<int> set_indexes(string set, List<int> list, bool by_uid)
        {
            var result = new SortedSet<int>();
            foreach (string range in set.Split(','))
            {
                string[] ends = range.Split(':');
                int max = by_uid ? list.DefaultIfEmpty(0).Max() : list.Count;
                int lo = ends[0] == "*" ? max : int.Parse(ends[0]);
                int hi = ends.Length > 1 ? (ends[1] == "*" ? max : int.Parse(ends[1])) : lo;
                if (lo > hi) { int t = lo; lo = hi; hi = t; }
                for (int i = 0; i < list.Count; i++)
                {
                    int key = by_uid ? list[i] : i + 1;
                    if (key >= lo && key <= hi) result.Add(i);
                }
            }
            return result;
        }

        // The command line split into its words: quoted strings unquoted, literals ({n}) read
        // after a continuation, parenthesised lists kept whole.
        static List<string> imap_args(Stream s, string line)
        {
            var args = new List<string>();
            int i = 0;
            while (true)
            {
                while (i < line.Length && line[i] == ' ') i++;
                if (i >= line.Length) break;
                char c = line[i];
                if (c == '"')
                {
                    var sb = new StringBuilder();
                    i++;
                    while (i < line.Length && line[i] != '"')
                    {
                        if (line[i] == '\\' && i + 1 < line.Length) i++;
                        sb.Append(line[i]);
                        i++;
                    }
                    i++;
                    args.Add(sb.ToString());
                }
                else if (c == '{')
                {
                    int close = line.IndexOf('}', i);
                    int n = int.Parse(line.Substring(i + 1, close - i - 1).TrimEnd('+'));
                    if (!line.Substring(i, close - i).EndsWith("+")) write(s, "+ Ready for literal\r\n");
                    byte[] data = new byte[n];
                    int got = 0;
                    while (got < n)
                    {
                        int r = s.Read(data, got, n - got);
                        if (r <= 0) break;
                        got += r;
                    }
                    args.Add(Encoding.UTF8.GetString(data, 0, got));
                    line = read_line(s) ?? "";
                    i = 0;
                }
                else if (c == '(')
                {
                    int depth = 0, start = i;
                    while (i < line.Length)
                    {
                        if (line[i] == '(') depth++;
                        if (line[i] == ')') { depth--; if (depth == 0) { i++; break; } }
                        i++;
                    }
                    args.Add(line.Substring(start, i - start));
                }
                else
                {
                    int start = i;
                    while (i < line.Length && line[i] != ' ')
                    {
                        if (line[i] == '[') { int close = line.IndexOf(']', i); if (close > 0) i = close; }
                        i++;
                    }
                    args.Add(line.Substring(start, i - start));
                }
            }
            return args;
        }

        public void Dispose()
        {
            stopped = true;
            try { smtp_listener.Stop(); } catch (Exception) { }
            try { imap_listener.Stop(); } catch (Exception) { }
        }
    }
}
