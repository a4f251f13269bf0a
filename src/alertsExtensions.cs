/*
 * Attaches a right-click menu to a DataGridView of alerts whose handlers read the current row's
 * cells by fixed column index: column 0 as the alert file name, column 4 as the sender callsign
 * and column 5 as the recipient callsign. The menu is built once, only when the grid has none, and
 * every item first checks that a cell is selected, otherwise showing a message box. Connect and
 * broadcast reply hand callsigns to VarAC, delete and read-status items update both VarAC's stored
 * alert and the grid row, and the lookup items open web pages or the callsign history dialog.
 * Read-status items appear only on the grid named datagridview_alerts_incoming.
 */
namespace VarAC {
	public static class alertsExtensions {
		/// <summary>
		/// Calling this on a grid that already has any ContextMenuStrip, including one assigned
		/// elsewhere, changes nothing.
		/// </summary>
		public static void AddContextMenuAlertsDg (this System.Windows.Forms.DataGridView dg) {
			if (dg.ContextMenuStrip == null) {
				System.Windows.Forms.ContextMenuStrip m = new System.Windows.Forms.ContextMenuStrip {
					ShowImageMargin = false
				};
				System.Windows.Forms.ToolStripMenuItem m1 = new System.Windows.Forms.ToolStripMenuItem ("Connect");
				// Handlers capture dg and act on the row holding dg.CurrentCell at the moment the
				// item is clicked.
				m1.Click += new System.EventHandler (delegate (object sender, System.EventArgs e) {
					if (dg.CurrentCell != null) {
						// While VarAC.connected_to_station is true the request is refused;
						// otherwise this handler only stores the callsign in
						// VarAC.connecting_callsign and starts nothing else itself.
						if (VarAC.connected_to_station == false) {
							string callsign = dg.Rows [dg.CurrentCell.RowIndex].Cells [4].Value.ToString ();
							VarAC.connecting_callsign = callsign;
						} else {
							string title = "Can not connect now";
							string text = "You are currently connected to a station.";
							System.Windows.Forms.MessageBox.Show (text, title);
						}
					} else {
						string title = "No alert selected";
						string text = "Please select an alert first.";
						System.Windows.Forms.MessageBox.Show (text, title);
					}
				});
				m.Items.Add (m1);
				System.Windows.Forms.ToolStripMenuItem m2 = new System.Windows.Forms.ToolStripMenuItem ("Broadcast reply");
				m2.Click += new System.EventHandler (delegate (object sender, System.EventArgs e) {
					if (dg.CurrentCell != null) {
						string callsign = "";
						string via_calls = "";
						string text = "VIA ";
						callsign = dg.Rows [dg.CurrentCell.RowIndex].Cells [4].Value.ToString ();
						// Splits a relayed sender such as "AAA VIA BBB": pos is 4, via_calls
						// becomes "BBB" and callsign becomes Substring(0, 3), "AAA".
						int pos = callsign.IndexOf (text);
						if (pos >= 0) {
							via_calls = callsign.Substring (pos + text.Length);
							// Cutting at pos - 1 drops the character just before "VIA ", which is
							// expected to be a separating space.
							callsign = callsign.Substring (0, pos - 1);
						}
						// When the cell contains no "VIA ", via_calls stays empty and the whole
						// cell text is the callsign.
						VarAC.open_broadcast (callsign, via_calls);
					} else {
						string title = "No alert selected";
						string text = "Please select an alert first.";
						System.Windows.Forms.MessageBox.Show (text, title);
					}
				});
				m.Items.Add (m2);
				System.Windows.Forms.ToolStripMenuItem m3 = new System.Windows.Forms.ToolStripMenuItem ("Delete alert");
				m3.Click += new System.EventHandler (delegate (object sender, System.EventArgs e) {
					if (dg.CurrentCell != null) {
						string alert_file_name = dg.Rows [dg.CurrentCell.RowIndex].Cells [0].Value.ToString ();
						// The alert is deleted through VarAC by file name first and the grid row
						// removed afterwards, so the list matches the store without a reload.
						VarAC.delete_alert (alert_file_name);
						dg.Rows.RemoveAt (dg.CurrentCell.RowIndex);
					} else {
						string title = "No alert selected";
						string text = "Please select an alert to delete.";
						System.Windows.Forms.MessageBox.Show (text, title);
					}
				});
				m.Items.Add (m3);
				System.Windows.Forms.ToolStripMenuItem m4, m5;
				if (dg.Name == "datagridview_alerts_incoming") {
					System.Windows.Forms.ToolStripMenuItem m4_1 = new System.Windows.Forms.ToolStripMenuItem ("Mark as NEW");
					m4_1.Click += new System.EventHandler (delegate (object sender, System.EventArgs e) {
						if (dg.CurrentCell != null) {
							string alert_file_name = dg.Rows [dg.CurrentCell.RowIndex].Cells [0].Value.ToString ();
							VarAC.set_alert_read_status (alert_file_name, false);
							// Status text and row background are changed in place alongside the
							// stored flag; NEW uses Form28's background and READ uses Form13's.
							dg.Rows [dg.CurrentCell.RowIndex].Cells [1].Value = Form28.text_status_new;
							dg.Rows [dg.CurrentCell.RowIndex].DefaultCellStyle.BackColor = Form28.new_alert_backgroud;
						} else {
							string title = "No alert selected";
							string text = "Please select an alert to change its read status.";
							System.Windows.Forms.MessageBox.Show (text, title);
						}
					});
					m.Items.Add (m4_1);
					System.Windows.Forms.ToolStripMenuItem m4_2 = new System.Windows.Forms.ToolStripMenuItem ("Mark as READ");
					m4_2.Click += new System.EventHandler (delegate (object sender, System.EventArgs e) {
						if (dg.CurrentCell != null) {
							string alert_file_name = dg.Rows [dg.CurrentCell.RowIndex].Cells [0].Value.ToString ();
							VarAC.set_alert_read_status (alert_file_name, true);
							dg.Rows [dg.CurrentCell.RowIndex].Cells [1].Value = Form28.text_status_read;
							dg.Rows [dg.CurrentCell.RowIndex].DefaultCellStyle.BackColor = Form13.read_message_backgroud;
						} else {
							string title = "No alert selected";
							string text = "Please select an alert to change its read status.";
							System.Windows.Forms.MessageBox.Show (text, title);
						}
					});
					m.Items.Add (m4_2);
				}
				m4 = new System.Windows.Forms.ToolStripMenuItem ("Sender QRZ.COM lookup (From)");
				m4.Click += new System.EventHandler (delegate (object sender, System.EventArgs e) {
					if (dg.CurrentCell != null) {
						string callsign = dg.Rows [dg.CurrentCell.RowIndex].Cells [4].Value.ToString ();
						// The callsign is appended to the QRZ.COM lookup address and opened
						// through Process.Start.
						System.Diagnostics.Process.Start ("https://qrz.com/lookup/" + callsign);
					} else {
						string title = "No alert selected";
						string text = "Please select an alert to conduct QRZ.COM search.";
						System.Windows.Forms.MessageBox.Show (text, title);
					}
				});
				m.Items.Add (m4);
				m5 = new System.Windows.Forms.ToolStripMenuItem ("Sender Callsign History (From)");
				m5.Click += new System.EventHandler (delegate (object sender, System.EventArgs e) {
					if (dg.CurrentCell != null) {
						string callsign = dg.Rows [dg.CurrentCell.RowIndex].Cells [4].Value.ToString ();
						// Form15 gets the callsign and a position computed from main_screen_center
						// minus fixed offsets, then is shown modally.
						Form15 form = new Form15 (callsign, VarAC.main_screen_center ().X - 472, VarAC.main_screen_center ().Y - 297);
						form.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
						var result = form.ShowDialog ();
					} else {
						string title = "No alert selected";
						string text = "Please select an alert to see callsign history.";
						System.Windows.Forms.MessageBox.Show (text, title);
					}
				});
				m.Items.Add (m5);
				System.Windows.Forms.ToolStripMenuItem m6 = new System.Windows.Forms.ToolStripMenuItem ("Sender PSK Reporter lookup (From)");
				m6.Click += new System.EventHandler (delegate (object sender, System.EventArgs e) {
					if (dg.CurrentCell != null) {
						string from_callsign = dg.Rows [dg.CurrentCell.RowIndex].Cells [4].Value.ToString ();
						// The PSK Reporter mode parameter follows software_id: 1 gives VARAC, 2
						// gives SAFECOM, and any other id opens nothing.
						switch (VarAC.software_id) {
							case 1:
								System.Diagnostics.Process.Start ("https://pskreporter.info/pskmap.html?preset&callsign=" + from_callsign + "&mode=VARAC&timerange=21600");
								break;
							case 2:
								System.Diagnostics.Process.Start ("https://pskreporter.info/pskmap.html?preset&callsign=" + from_callsign + "&mode=SAFECOM&timerange=21600");
								break;
						}
					} else {
						string title = "No alert selected";
						string text = "Please select an alert to conduct a sender PSK Reporter search.";
						System.Windows.Forms.MessageBox.Show (text, title);
					}
				});
				m.Items.Add (m6);
				System.Windows.Forms.ToolStripMenuItem m7 = new System.Windows.Forms.ToolStripMenuItem ("Recipient QRZ.COM lookup (To)");
				m7.Click += new System.EventHandler (delegate (object sender, System.EventArgs e) {
					if (dg.CurrentCell != null) {
						// The recipient is read from column 5, not the sender's column 4.
						string recipient_callsign = dg.Rows [dg.CurrentCell.RowIndex].Cells [5].Value.ToString ();
						System.Diagnostics.Process.Start ("https://qrz.com/lookup/" + recipient_callsign);
					} else {
						string title = "No alert selected";
						string text = "Please select an alert to conduct QRZ.COM search.";
						System.Windows.Forms.MessageBox.Show (text, title);
					}
				});
				m.Items.Add (m7);
				m.Opening += new System.ComponentModel.CancelEventHandler (delegate (object sender, System.ComponentModel.CancelEventArgs e) {
				});
				// Assigning the strip last makes the null check at the top fail on later calls, so
				// items are never added twice.
				dg.ContextMenuStrip = m;
			}
		}
	}
}
