/*
 * Adds a right-click menu to a data grid that copies grid text to the clipboard, either the
 * current row or every row. The grid's Name picks which cell indexes are copied, so the same
 * method serves several grids with different column layouts. Cells in a row are joined by single
 * spaces and each row ends with "\n". The click handlers capture the grid and read its rows and
 * current cell only when clicked, so they always copy the grid's contents at that moment.
 */
using System.Windows.Forms;

namespace VarAC {
	public static class CallSignHistoryExtensions {
		/// <summary>
		/// Does nothing if the grid already has a context menu, so calling it twice does not add a
		/// second copy menu, and it never replaces a menu set elsewhere.
		/// </summary>
		public static void AddContextCHMenuDg(this DataGridView dg) {
			//****************************************
			// Add copy selected method
			//****************************************
			if (dg.ContextMenuStrip == null) {
				ContextMenuStrip cms = new ContextMenuStrip { ShowImageMargin = false };
				ToolStripMenuItem cmsi_copy = new ToolStripMenuItem("Copy selected");
				// Copies only the row of the current cell, so the menu does nothing until the grid
				// has a current cell.
				cmsi_copy.Click += (sender, e) => {
					if (dg.CurrentRow != null && dg.CurrentCell != null) {
						string selected = "";
						// Any grid name not listed leaves selected empty and nothing is copied, so
						// a new grid needs its own case here and in the copy-all handler.
						switch (dg.Name) {
							case "dg_ch_last_heard_cq":
								selected = dg.Rows[dg.CurrentCell.RowIndex].Cells[0].Value.ToString() + " " +
									dg.Rows[dg.CurrentCell.RowIndex].Cells[1].Value.ToString() + " " +
									dg.Rows[dg.CurrentCell.RowIndex].Cells[2].Value.ToString() + " " +
									dg.Rows[dg.CurrentCell.RowIndex].Cells[3].Value.ToString() + "\n";
								break;
							case "dg_ch_last_heard_beacons":
								selected = dg.Rows[dg.CurrentCell.RowIndex].Cells[0].Value.ToString() + " " +
									dg.Rows[dg.CurrentCell.RowIndex].Cells[1].Value.ToString() + " " +
									dg.Rows[dg.CurrentCell.RowIndex].Cells[2].Value.ToString() + " " +
									dg.Rows[dg.CurrentCell.RowIndex].Cells[3].Value.ToString() + "\n";
								break;
							// Starts at cell 1, so column 0 of this grid is never copied; for
							// example, a row with cells 1 to 7 gives seven values joined by six
							// spaces.
							case "dg_ch_adif_history":
								selected = dg.Rows[dg.CurrentCell.RowIndex].Cells[1].Value.ToString() + " " +
									dg.Rows[dg.CurrentCell.RowIndex].Cells[2].Value.ToString() + " " +
									dg.Rows[dg.CurrentCell.RowIndex].Cells[3].Value.ToString() + " " +
									dg.Rows[dg.CurrentCell.RowIndex].Cells[4].Value.ToString() + " " +
									dg.Rows[dg.CurrentCell.RowIndex].Cells[5].Value.ToString() + " " +
									dg.Rows[dg.CurrentCell.RowIndex].Cells[6].Value.ToString() + " " +
									dg.Rows[dg.CurrentCell.RowIndex].Cells[7].Value.ToString() + "\n";
								break;
							case "dg_broadcasts":
								selected = dg.Rows[dg.CurrentCell.RowIndex].Cells[0].Value.ToString() + " " +
									dg.Rows[dg.CurrentCell.RowIndex].Cells[1].Value.ToString() + " " +
									dg.Rows[dg.CurrentCell.RowIndex].Cells[2].Value.ToString() + " " +
									dg.Rows[dg.CurrentCell.RowIndex].Cells[3].Value.ToString() + " " +
									dg.Rows[dg.CurrentCell.RowIndex].Cells[4].Value.ToString() + " " +
									dg.Rows[dg.CurrentCell.RowIndex].Cells[5].Value.ToString() + "\n";
								break;
							case "dg_ch_data_stream_log":
								selected = dg.Rows[dg.CurrentCell.RowIndex].Cells[1].Value.ToString() + " " +
									dg.Rows[dg.CurrentCell.RowIndex].Cells[2].Value.ToString() + " " +
									dg.Rows[dg.CurrentCell.RowIndex].Cells[3].Value.ToString() + "\n";
								break;
						}
						// The clipboard is written only when there is text, because
						// Clipboard.SetText rejects an empty string.
						if (selected != "") {
							Clipboard.SetText(selected);
						}
					}
				};
				cms.Items.Add(cmsi_copy);
				dg.ContextMenuStrip = cms;
				//****************************************
				// Add all method
				//****************************************
				ToolStripMenuItem cmsi_copy_all = new ToolStripMenuItem("Copy all");
				// Copies every row but keeps the same current-row check, so with no current cell
				// even copy-all does nothing.
				cmsi_copy_all.Click += (sender, e) => {
					if (dg.CurrentRow != null && dg.CurrentCell != null) {
						string selected = "";
						switch (dg.Name) {
							case "dg_ch_last_heard_cq":
								// Appends one line per row, so a grid with three rows gives three
								// lines, each ending in "\n".
								foreach (DataGridViewRow row in dg.Rows) {
									selected = selected + row.Cells[0].Value.ToString() + " " +
										row.Cells[1].Value.ToString() + " " +
										row.Cells[2].Value.ToString() + " " +
										row.Cells[3].Value.ToString() + "\n";
								}
								break;
							case "dg_ch_last_heard_beacons":
								foreach (DataGridViewRow row in dg.Rows) {
									selected = selected + row.Cells[0].Value.ToString() + " " +
										row.Cells[1].Value.ToString() + " " +
										row.Cells[2].Value.ToString() + " " +
										row.Cells[3].Value.ToString() + "\n";
								}
								break;
							case "dg_ch_adif_history":
								foreach (DataGridViewRow row in dg.Rows) {
									selected = selected + row.Cells[1].Value.ToString() + " " +
										row.Cells[2].Value.ToString() + " " +
										row.Cells[3].Value.ToString() + " " +
										row.Cells[4].Value.ToString() + " " +
										row.Cells[5].Value.ToString() + " " +
										row.Cells[6].Value.ToString() + " " +
										row.Cells[7].Value.ToString() + "\n";
								}
								break;
							case "dg_broadcasts":
								foreach (DataGridViewRow row in dg.Rows) {
									selected = selected + row.Cells[0].Value.ToString() + " " +
										row.Cells[1].Value.ToString() + " " +
										row.Cells[2].Value.ToString() + " " +
										row.Cells[3].Value.ToString() + " " +
										row.Cells[4].Value.ToString() + " " +
										row.Cells[5].Value.ToString() + "\n";
								}
								break;
							// Like the copy-selected case for this grid, cell 0 is skipped and
							// only cells 1 to 3 are copied.
							case "dg_ch_data_stream_log":
								foreach (DataGridViewRow row in dg.Rows) {
									selected = selected + row.Cells[1].Value.ToString() + " " +
										row.Cells[2].Value.ToString() + " " +
										row.Cells[3].Value.ToString() + "\n";
								}
								break;
						}
						if (selected != "") {
							Clipboard.SetText(selected);
						}
					}
				};
				cms.Items.Add(cmsi_copy_all);
				dg.ContextMenuStrip = cms;
			}
		}
	}
}
