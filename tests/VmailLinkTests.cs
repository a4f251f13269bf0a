using System;
using System.Data.SQLite;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using StandIns;
using Xunit;

namespace VarAC.Tests
{
    public class VmailLinkTests
    {
        const BindingFlags any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;

        // A run where this station (G4XYZ) is linked with K1ABC. The link loop (running when an
        // earlier test connected the modem) is held off until unlink.
        static void linked_run()
        {
            // This Enter and the Exit in unlink must happen on the same thread. That holds because
            // each test calls both from its own body, with unlink in a finally block.
            System.Threading.Monitor.Enter(typeof(VarAC).GetField("link_lock", any).GetValue(null));
            TestRun.start();
            VarAC.mycallsign = "G4XYZ";
            VarAC.myfullcallsign = "G4XYZ";
            VarAC.connected_to_station = true;
            VarAC.connected_to_callsign = "K1ABC";
            VarAC.connected_to_fullcallsign = "K1ABC";
            VarAC.incoming_ping = false;
            VarAC.outgoing_ping = false;
            VarAC.current_freq = 0;   // not a calling frequency, where VMail waits
            // These queues are static and survive earlier tests. They are emptied so the Contains
            // and Single checks see only this test's traffic.
            while (VarAC.message_queue.TryDequeue(out _)) { }
            while (VarAC.queue_relay_notifications_and_broadcast_outgoing.TryDequeue(out _)) { }
            // Runs only after the connection fields above describe the link.
            typeof(VarAC).GetMethod("vmail_link_up", any).Invoke(null, null);
        }

        static void unlink()
        {
            // Cleared before vmail_link_down and before the lock is released, so the link loop
            // finds no link once it can run.
            VarAC.connected_to_station = false;
            typeof(VarAC).GetMethod("vmail_link_down", any).Invoke(null, null);
            System.Threading.Monitor.Exit(typeof(VarAC).GetField("link_lock", any).GetValue(null));
        }

        // Bytes as the modem's data port gives them, through the link's own framing and decoding.
        static void receive(string message)
        {
            byte[] body = Encoding.UTF8.GetBytes(message);
            // Frame layout: a 0x01 byte, the body's byte length as ASCII digits, a 0x02 byte, then
            // the UTF-8 body. For "Hi" that is 01 '2' 02 'H' 'i'. The length counts UTF-8 bytes,
            // not characters.
            byte[] frame = new byte[] { 0x01 }.Concat(Encoding.ASCII.GetBytes(body.Length.ToString())).Concat(new byte[] { 0x02 }).Concat(body).ToArray();
            // An instance created without running any constructor is enough to call the instance
            // method. The tests then read the outcome from static members.
            object core = FormatterServices.GetUninitializedObject(typeof(VarAC));
            typeof(VarAC).GetMethod("link_receive_bytes", any).Invoke(core, new object[] { frame, frame.Length });
        }

        /// <summary>
        /// Runs one pass of the outbox check. Callers first set vmail_next_check to
        /// DateTime.MinValue so the pass is due at once.
        /// </summary>
        static void tick() => typeof(VarAC).GetMethod("vmail_link_tick", any).Invoke(null, null);

        [Fact]
        public void a_vmail_package_reads_back_as_the_vmail_it_was()
        {
            TestRun.start();
            // The subject and text contain '<', '>', '|', '&' and a literal //n. The single '>'
            // asserted below shows that these characters are encoded inside the tag, leaving only
            // its closing '>'.
            var v = new VarAC.vmail_item { guid = "g1", vmail_from = "K1ABC", vmail_to = "G4XYZ", subject = "Hi <you> | me", msg = "line 1//nline 2 & >", urgent = true, sent_time = new DateTime(2024, 5, 6, 7, 8, 9, DateTimeKind.Utc) };
            string tag = VarAC.vmail_package_encode(v);
            Assert.StartsWith(VarAC.tag_vmail_package, tag);
            Assert.Equal(1, tag.Count(c => c == '>'));
            var d = VarAC.vmail_package_decode(VarAC.tag_decode(tag, VarAC.tag_vmail_package));
            Assert.Equal("Hi <you> | me", d.Item1.subject);
            Assert.Equal("line 1//nline 2 & >", d.Item1.msg);
            Assert.True(d.Item1.urgent);
            Assert.Equal(v.sent_time, d.Item1.sent_time);
            Assert.Equal(0, d.Item2);
        }

        [Fact]
        public void a_vmail_arriving_over_the_link_lands_unread_in_the_inbox_and_is_answered()
        {
            linked_run();
            try
            {
                // The sender is the linked station and the addressee is this station, so the
                // package is delivered here.
                receive(VarAC.vmail_package_encode(new VarAC.vmail_item { guid = "in-1", vmail_from = "K1ABC", vmail_to = "G4XYZ", subject = "Hello", msg = "How are you?" }));
                VarAC.vmail_item got = VarAC.get_vmail_item("in-1");
                Assert.NotNull(got);
                Assert.Equal(1, got.folder_id);
                Assert.False(got.read_status);
                Assert.Equal("How are you?", got.msg);
                Assert.Equal(1, VarAC.mailbox_inbox_notread_count);
                // The acknowledgement carries the guid and OK and waits in the outgoing message
                // queue.
                Assert.Contains(VarAC.tag_vmail_ack + "in-1|OK>", VarAC.message_queue.ToArray());
            }
            finally { unlink(); }
        }

        [Fact]
        public void a_vmail_for_a_third_station_is_parked_and_announced_by_broadcast()
        {
            linked_run();
            try
            {
                // The addressee is neither station, so the package is parked in folder 4 instead
                // of being delivered.
                receive(VarAC.vmail_package_encode(new VarAC.vmail_item { guid = "park-1", vmail_from = "K1ABC", vmail_to = "DL1AAA", subject = "For Dieter", msg = "x" }));
                Assert.Equal(4, VarAC.get_vmail_item("park-1").folder_id);
                Assert.Contains(VarAC.tag_vmail_ack + "park-1|PARKED>", VarAC.message_queue.ToArray());
                // Single requires exactly one queued broadcast; decoded, it is addressed to the
                // parked VMail's addressee and carries the parking tag.
                var frame = VarAC.decode_ax25_message(VarAC.queue_relay_notifications_and_broadcast_outgoing.ToArray().Single());
                Assert.Equal("DL1AAA", frame.Item1);
                Assert.Equal(VarAC.tag_message_parking, frame.Item4);
            }
            finally { unlink(); }
        }

        [Fact]
        public void outbox_vmail_for_the_linked_station_goes_out_and_moves_to_sent_when_answered()
        {
            linked_run();
            try
            {
                // Stored in folder 3, the outbox that the tick scans.
                string guid = VarAC.store_vmail(new VarAC.vmail_item { folder_id = 3, vmail_from = "G4XYZ", vmail_to = "K1ABC", subject = "Out", msg = "to you" });
                // Resetting the private next-check time makes the tick act now instead of on its
                // schedule.
                typeof(VarAC).GetField("vmail_next_check", any).SetValue(null, DateTime.MinValue);
                tick();
                Assert.Equal(guid, VarAC.mailbox_outbox_guid_being_sent);
                string sent = VarAC.message_queue.ToArray().Single(m => m.StartsWith(VarAC.tag_vmail_package));
                Assert.Equal("to you", VarAC.vmail_package_decode(VarAC.tag_decode(sent, VarAC.tag_vmail_package)).Item1.msg);
                // The OK acknowledgement for this guid moves the VMail to folder 2 and clears the
                // in-flight guid.
                receive(VarAC.tag_vmail_ack + guid + "|OK>");
                Assert.Equal(2, VarAC.get_vmail_item(guid).folder_id);
                Assert.Equal("", VarAC.mailbox_outbox_guid_being_sent);
            }
            finally { unlink(); }
        }

        [Fact]
        public void a_vmail_queued_to_relay_through_the_linked_station_is_sent_to_it()
        {
            linked_run();
            try
            {
                string guid = VarAC.store_vmail(new VarAC.vmail_item { folder_id = 3, vmail_from = "G4XYZ", vmail_to = "DL1AAA", subject = "Relay", msg = "via you" });
                typeof(VarAC).GetField("vmail_next_check", any).SetValue(null, DateTime.MinValue);
                tick();
                // A VMail for a third station is not sent on this tick; it goes out only after it
                // is put on the relay queue.
                Assert.Equal("", VarAC.mailbox_outbox_guid_being_sent);
                VarAC.enqueue_guid_to_relay_queue(guid);
                typeof(VarAC).GetField("vmail_next_check", any).SetValue(null, DateTime.MinValue);
                tick();
                Assert.Equal(guid, VarAC.mailbox_outbox_guid_being_sent);
                // A PARKED answer still moves the VMail to folder 2, and the linked station is
                // recorded as vmail_via.
                receive(VarAC.tag_vmail_ack + guid + "|PARKED>");
                VarAC.vmail_item v = VarAC.get_vmail_item(guid);
                Assert.Equal(2, v.folder_id);
                Assert.Equal("K1ABC", v.vmail_via);
            }
            finally { unlink(); }
        }

        [Fact]
        public void an_empty_or_invalid_addressee_is_refused_and_nothing_is_queued()
        {
            TestRun.start();
            // An empty callsign and one with spaces are each tried with a window and thread of
            // their own.
            foreach (string to in new[] { "", "NOT A CALL" })
            {
                string shown = null;
                var ui = new Thread(() =>
                {
                    var form = new Form12(to, "G4XYZ", false, 10, 10, "Subject", false, false, "Text", false, false, "", "", false, false, false, false);
                    form.Shown += (s, e) =>
                    {
                        // The refusal is a message box: read and closed from another thread
                        // (again until it is gone), then the compose window is closed.
                        new Thread(() =>
                        {
                            // Polls every 100 ms for up to 10 seconds. The first pass that finds
                            // the box reads it and closes it; a later pass, once shown is set,
                            // closes the compose window, and the loop stops when the form is
                            // disposed.
                            for (int i = 0; i < 100 && !form.IsDisposed; i++)
                            {
                                Thread.Sleep(100);
                                // Invoke throws once the window is gone or its handle is not
                                // ready; this is ignored, and IsDisposed ends the loop.
                                try
                                {
                                    // Runs the check on the window's own thread, where the open
                                    // forms and the box can be read and closed.
                                    form.Invoke((Action)(() =>
                                    {
                                        Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form && f.GetType().Name.Contains("MessageBox"));
                                        if (box != null)
                                        {
                                            // The title is joined with the text of the box's
                                            // controls, so the expected wording is found whether
                                            // it is in the title or the body.
                                            shown = box.Text + ": " + string.Join(" ", box.Controls.Cast<Control>().Select(c => c.Text));
                                            box.Close();
                                        }
                                        else if (shown != null) form.Close();
                                    }));
                                }
                                catch (Exception) { }
                            }
                        }) { IsBackground = true }.Start();
                        ((Button)typeof(Form12).GetField("button_send", any).GetValue(form)).PerformClick();
                    };
                    Application.Run(form);
                });
                ui.SetApartmentState(ApartmentState.STA);
                ui.Start();
                // 20 seconds exceeds the helper's 10-second poll, so a timeout means the window
                // never closed.
                Assert.True(ui.Join(20000), "compose window closed");
                Assert.Contains("Invalid callsign", shown ?? "");
            }
            // After both refusals the outbox must still be empty.
            Assert.Equal(0, VarAC.mailbox_outbox_count);
        }

        [Fact]
        public void the_email_gateway_sends_a_vmail_by_smtp_and_reads_the_reply_by_imap()
        {
            TestRun.start();
            VarAC.mycallsign = "G4XYZ";
            string folder = System.IO.Path.Combine(VarAC.varac_run_dir, "mail");
            using (var mail = new MailStandIn(folder, 0, 0, "gw@example.org", "secret"))
            {
                var ini = new IniFile(VarAC.varac_ini_file);
                ini.Write("FromSMTPEmailAddress", "gw@example.org", "EMAIL_GATEWAY");
                ini.Write("SMTPServer", "127.0.0.1", "EMAIL_GATEWAY");
                ini.Write("SMTPPort", mail.smtp_port.ToString(), "EMAIL_GATEWAY");
                ini.Write("SMTPUsername", "gw@example.org", "EMAIL_GATEWAY");
                // The password fields are written as VarAC.hash of the plain password, the same as
                // the IMAP one below.
                ini.Write("SMTPPasswordEncrypted", VarAC.hash("secret"), "EMAIL_GATEWAY");
                ini.Write("IMAPServer", "127.0.0.1", "EMAIL_GATEWAY");
                ini.Write("IMAPPort", mail.imap_port.ToString(), "EMAIL_GATEWAY");
                ini.Write("IMAPUsername", "gw@example.org", "EMAIL_GATEWAY");
                ini.Write("IMAPPasswordEncrypted", VarAC.hash("secret"), "EMAIL_GATEWAY");
                ini.Write("SMTPTimeoutSeconds", "10", "EMAIL_GATEWAY");
                ini.Write("IMAPTimeoutSeconds", "10", "EMAIL_GATEWAY");

                // send_to_email marks this outbox VMail for the gateway rather than the radio
                // link.
                string guid = VarAC.store_vmail(new VarAC.vmail_item { folder_id = 3, vmail_from = "G4XYZ", vmail_to = "alice@example.org", subject = "Hello Alice", msg = "From the radio", send_to_email = true });
                // Returns the number sent; after one send the VMail is in folder 2.
                Assert.Equal(1, VarAC.email_gateway_send_pending());
                Assert.Equal(2, VarAC.get_vmail_item(guid).folder_id);
                string email = mail.messages_for("alice@example.org").Single();
                // The outgoing subject gains the sender's callsign in brackets. The reply below
                // keeps it, and the bracketed part is gone from the imported subject.
                Assert.Contains("Subject: Hello Alice [G4XYZ]", email);
                Assert.Contains("From the radio", email);

                mail.deliver("gw@example.org", "From: Alice <alice@example.org>\r\nTo: gw@example.org\r\nSubject: Re: Hello Alice [G4XYZ]\r\nDate: Mon, 6 May 2024 10:00:00 +0000\r\nContent-Type: text/plain\r\n\r\nNice to hear from you\r\n");
                // The reply is imported into folder 1, from the sender's address to this station.
                Assert.Equal(1, VarAC.email_gateway_fetch_incoming());
                VarAC.vmail_item reply = VarAC.get_mailbox_vmails(0).Rows.Cast<System.Data.DataRow>()
                    .Select(r => VarAC.get_vmail_item(r["guid"].ToString())).Single(v => v.folder_id == 1);
                Assert.Equal("alice@example.org", reply.vmail_from);
                Assert.Equal("G4XYZ", reply.vmail_to);
                Assert.Equal("Re: Hello Alice", reply.subject);
                Assert.Contains("Nice to hear from you", reply.msg);
                // A second fetch finds nothing new, so the same message is not imported twice.
                Assert.Equal(0, VarAC.email_gateway_fetch_incoming());
            }
        }

        /// <summary>
        /// Starts a helper executable from the test assembly's folder under mono, with standard
        /// input and output redirected. Output carries the READY line, and closing input comes
        /// before waiting for the process to exit.
        /// </summary>
        static System.Diagnostics.Process mono(string exe, string args)
        {
            string dir = System.IO.Path.GetDirectoryName(new Uri(typeof(VmailLinkTests).Assembly.CodeBase).LocalPath);
            return System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("mono", "\"" + System.IO.Path.Combine(dir, exe) + "\" " + args)
            {
                UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, WorkingDirectory = dir,
            });
        }

        /// <summary>
        /// Reads one column of the VMail whose subject matches, directly from a run folder's
        /// database. Returns null on any failure, such as when the other process has not yet
        /// created the file or table. The column name is concatenated into the SQL, so it must be a
        /// fixed identifier.
        /// </summary>
        static object vmail_field(string run_dir, string guid_or_subject, string column)
        {
            try
            {
                using (var conn = new SQLiteConnection("Data Source=" + System.IO.Path.Combine(run_dir, VarAC.software_name + ".db")))
                {
                    conn.Open();
                    using (var cmd = new SQLiteCommand("SELECT " + column + " FROM vmail WHERE subject = @s", conn))
                    {
                        cmd.Parameters.AddWithValue("@s", guid_or_subject);
                        return cmd.ExecuteScalar();
                    }
                }
            }
            catch (Exception) { return null; }
        }

        [Fact]
        public void a_vmail_goes_over_the_modem_stand_in_to_the_other_station_and_lands_unread_in_its_inbox()
        {
            // Both stations are the program's core in processes and run folders of their own
            // (tests/FarStation), linked through the modem stand-in; A has the VMail for B in its
            // outbox and calls B.
            int a_port = TestRun.free_port(), a_kiss = TestRun.free_port(), b_port = TestRun.free_port(), b_kiss = TestRun.free_port();
            string a_dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "radiochat_a_" + Guid.NewGuid().ToString("N"));
            string b_dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "radiochat_b_" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(a_dir);
            System.IO.Directory.CreateDirectory(b_dir);
            var started = new System.Collections.Generic.List<System.Diagnostics.Process>();
            try
            {
                var modem = mono("ModemStandIn.exe", "--a-port " + a_port + " --a-kiss " + a_kiss + " --b-port " + b_port + " --b-kiss " + b_kiss + " --rate 2000 --connect-seconds 0.5 --quiet");
                started.Add(modem);
                Assert.True(StandInModem.wait_for(() => { try { using (new System.Net.Sockets.TcpClient("127.0.0.1", b_kiss)) return true; } catch (Exception) { return false; } }, 20000), "modem stand-in up");
                var b = mono("FarStation.exe", "\"" + b_dir + "\" K1ABC " + b_port + " " + b_kiss);
                started.Add(b);
                // READY on standard output means the station is up. B is up before A starts,
                // because A is given B's callsign and the VMail.
                Assert.Equal("READY", b.StandardOutput.ReadLine());
                var a = mono("FarStation.exe", "\"" + a_dir + "\" G4XYZ " + a_port + " " + a_kiss + " K1ABC \"Over the air\" \"Line one//nLine two\"");
                started.Add(a);
                Assert.Equal("READY", a.StandardOutput.ReadLine());

                // Polls for up to 40 seconds for A to move the VMail to folder 2, which the test
                // takes as B's answer. B's row is checked only after that.
                Assert.True(StandInModem.wait_for(() => Convert.ToInt32(vmail_field(a_dir, "Over the air", "folder_id") ?? 0) == 2, 40000), "moved to Sent at A once B answered");
                Assert.Equal(1, Convert.ToInt32(vmail_field(b_dir, "Over the air", "folder_id")));
                Assert.False(Convert.ToBoolean(vmail_field(b_dir, "Over the air", "read_status")));
                Assert.Equal("G4XYZ", vmail_field(b_dir, "Over the air", "vmail_from"));
                Assert.Equal("Line one//nLine two", vmail_field(b_dir, "Over the air", "msg"));
            }
            finally
            {
                started.Reverse();
                foreach (var p in started)
                {
                    try { p.StandardInput.Close(); } catch (Exception) { }
                    if (!p.WaitForExit(p == started.Last() ? 1 : 8000)) { try { p.Kill(); } catch (Exception) { } }
                    p.Dispose();
                }
            }
        }
    }
}
