/*
 * xUnit tests that drive VarAC's static vmail store, its mailbox counters, its notifications and
 * the mailbox window opened from a console action. Each test calls TestRun.start before using
 * VarAC. The store helper writes a vmail and returns its guid, and the row helper finds it again
 * in the unfiltered mailbox. The window test opens forms on another thread, so it polls for them
 * and reaches their controls through Invoke.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace VarAC.Tests
{
    public class VmailTests
    {
        /// <summary>
        /// Every vmail gets the same body, which contains angle brackets, an ampersand and a pipe.
        /// days_ago shifts creation_time back from the current UTC time, so 10 means ten days old.
        /// </summary>
        static string store(int folder, string to, string from, string subject, int days_ago = 0, bool read = false)
        {
            return VarAC.store_vmail(new VarAC.vmail_item
            {
                folder_id = folder,
                vmail_to = to,
                vmail_from = from,
                subject = subject,
                msg = "Hello <there> & | bye",
                read_status = read,
                creation_time = DateTime.UtcNow.AddDays(-days_ago),
            });
        }

        /// <summary>
        /// Passing 0 days must return vmail of any age, because the days-filter test finds its
        /// ten-day-old row through this helper. Returns null when no row has the guid.
        /// </summary>
        static DataRow row(string guid)
        {
            return VarAC.get_mailbox_vmails(0).Rows.Cast<DataRow>().FirstOrDefault(r => r["guid"].ToString() == guid);
        }

        [Fact]
        public void the_days_filter_leaves_out_older_vmail()
        {
            TestRun.start();
            string recent = store(1, "K1ABC", "DL1AAA", "recent", 1);
            string old = store(1, "K1ABC", "DL1AAA", "old", 10);
            // With 7 days, a vmail dated 1 day back is listed and one dated 10 days back is not.
            var guids = VarAC.get_mailbox_vmails(7).Rows.Cast<DataRow>().Select(r => r["guid"].ToString()).ToList();
            Assert.Contains(recent, guids);
            Assert.DoesNotContain(old, guids);
            Assert.NotNull(row(old));
        }

        [Fact]
        public void marking_read_updates_the_unread_counter()
        {
            TestRun.start();
            string guid = store(1, "K1ABC", "DL1AAA", "unread");
            // Storing an unread vmail in folder 1 is expected to raise the unread inbox counter
            // without any explicit refresh.
            Assert.Equal(1, VarAC.mailbox_inbox_notread_count);
            VarAC.set_vmail_read_status(guid, true);
            Assert.True(Convert.ToBoolean(row(guid)["read_status"]));
            Assert.Equal(0, VarAC.mailbox_inbox_notread_count);
        }

        [Fact]
        public void a_deleted_vmail_leaves_the_mailbox()
        {
            TestRun.start();
            string guid = store(3, "G4BBB", "K1ABC", "gone");
            // A vmail stored in folder 3 counts toward the outbox counter.
            Assert.Equal(1, VarAC.mailbox_outbox_count);
            VarAC.delete_vmail(guid);
            Assert.Null(row(guid));
            Assert.Equal(0, VarAC.mailbox_outbox_count);
        }

        [Fact]
        public void vmail_landing_in_the_inbox_adds_a_vmail_notification()
        {
            TestRun.start();
            string guid = store(1, "K1ABC", "DL1AAA", "ping");
            var n = VarAC.map_get_notifications(10).Single();
            // The test expects exactly one notification, with type 5 and the sender as its
            // callsign.
            Assert.Equal(5, n.type);
            Assert.Equal("DL1AAA", n.callsign);
        }

        [Fact]
        public void the_outbox_for_a_station_holds_only_its_waiting_vmail()
        {
            TestRun.start();
            string mine = store(3, "G4BBB", "K1ABC", "mine");
            string parked = store(4, "g4bbb", "DL1AAA", "parked");
            store(3, "OH2CCC", "K1ABC", "other");
            store(2, "G4BBB", "K1ABC", "already sent");
            var waiting = VarAC.get_outbox_vmails_for("G4BBB").Select(v => v.guid).ToList();
            // The lowercase "g4bbb" in folder 4 must still match, folders 2 and other stations are
            // excluded, and results keep insertion order.
            Assert.Equal(new[] { mine, parked }, waiting);
        }

        [Fact]
        public void relay_notifications_are_counted_per_station_and_deleted_by_callsign()
        {
            TestRun.start();
            VarAC.add_relay_notification("DL1AAA", 14105000, false);
            VarAC.add_relay_notification("DL1AAA", 14106000, true);
            VarAC.add_relay_notification("G4BBB", 7105000, false);
            // Two notifications for DL1AAA plus one for G4BBB count as 2, so the count is per
            // station.
            Assert.Equal(2, VarAC.relay_messages_alert_count);
            VarAC.set_relay_notification_status_by_callsign("DL1AAA", 1);
            // The count is refreshed explicitly before it is read again.
            VarAC.refresh_relay_notification_count();
            Assert.Equal(1, VarAC.relay_messages_alert_count);
        }
    
        [Fact]
        public void the_consoles_outbox_opens_the_mailbox_on_the_outbox_tab_and_the_senders_history()
        {
            TestRun.start();
            string guid = store(3, "G4BBB", "K1ABC", "lookup");
            VarAC core = new VarAC();
            core.map_action("Outbox|600|400");
            Form mailbox = null;
            // Polls up to 100 times at 100 ms, about ten seconds, for the mailbox window.
            for (int i = 0; i < 100 && mailbox == null; i++)
            {
                Thread.Sleep(100);
                mailbox = VarAC.find_open_form("Form13");
            }
            Assert.NotNull(mailbox);
            Assert.True(VarAC.mailbox_is_open);
            // Controls belong to the form's UI thread, so the tab index is read through Invoke.
            int tab = (int)mailbox.Invoke((Func<int>)(() => mailbox.Controls.Find("tabcontrol_vmail", true).OfType<TabControl>().Single().SelectedIndex));
            Assert.Equal(2, tab);
            // The sender's history item opens the history of the From column.
            mailbox.BeginInvoke((Action)(() =>
            {
                DataGridView grid = mailbox.Controls.Find("datagridview_mailbox_outbox", true).OfType<DataGridView>().Single();
                // Cell 0 holds the guid; selecting cell 1 of that row sets the row the menu item
                // acts on.
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.ToString() == guid).Cells[1];
                grid.ContextMenuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == "Sender Callsign History(From)").PerformClick();
            }));
            Form history = null;
            string shown = "";
            // Stops once the callsign box shows text, or after about ten seconds.
            for (int i = 0; i < 100 && shown == ""; i++)
            {
                Thread.Sleep(100);
                history = Application.OpenForms.OfType<Form15>().FirstOrDefault();
                if (history != null) shown = (string)history.Invoke((Func<string>)(() => history.Controls.Find("textbox_ch_callsign", true).Single().Text));
            }
            // Both windows are closed before the final assertion, so a failure does not leave them
            // open.
            if (history != null) history.Invoke((Action)(() => history.Close()));
            mailbox.Invoke((Action)(() => mailbox.Close()));
            Assert.Equal("K1ABC", shown);
        }
    }
}
