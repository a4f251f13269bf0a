/*
 * Defines a plain record type for datastream entries and an extension method that gives a
 * DataGridView a right-click menu with two items. "Copy selected" copies the row of the current
 * cell, and "Copy all" copies every row, both as space-separated text with one line per row. The
 * grid's Name decides which columns are copied, and it must match one of five known names. Any
 * other grid produces empty text, and the clipboard is left unchanged. The menu is built only once
 * for each grid.
 */
using System;
using System.Windows.Forms;


namespace VarAC
{
    /// <summary>
    /// Only settable properties with no behaviour of their own; the menu code below does not touch
    /// it.
    /// </summary>
    class datastream_record
    {
        public string guid { get; set; }

        public int datastream_entry_type_id { get; set; }
        public string qso_guid { get; set; }
        public string callsign { get; set; }
        public string entry { get; set; }
        public string file_path { get; set; }

        public int chat_id { get; set; }
        public int reply_on_chat_id { get; set; }
        public DateTime creation_time { get; set; }
        public int reaction_id { get; set; }
    }

    public static class CallSignHistoryExtensions
    {
        public static void AddContextCHMenuDg(this DataGridView dg)
        {
            // An existing context menu is kept as is, so calling this again on the same grid does
            // not stack a second set of click handlers.
            if (dg.ContextMenuStrip == null)
            {
                // The items carry no images, so the left image column is hidden.
                ContextMenuStrip cmenu = new ContextMenuStrip
                {
                    ShowImageMargin = false
                };

                var cmenuCopySelected = new ToolStripMenuItem("Copy selected");
                cmenuCopySelected.Click += (sender, e) =>
                {
                    // Nothing is copied unless the grid has both a current row and a current cell.
                    if (dg.CurrentRow != null && dg.CurrentCell != null)
                    {
                        var target_text = "";
                        switch (dg.Name)
                        {
                            case "dg_ch_last_heard_cq":
                                // The first four columns are joined with single spaces. Cell
                                // values a, b, c and d give "a b c d\n".
                                target_text = dg.Rows[dg.CurrentCell.RowIndex].Cells[0].Value.ToString() + " " + dg.Rows[dg.CurrentCell.RowIndex].Cells[1].Value.ToString() + " " + dg.Rows[dg.CurrentCell.RowIndex].Cells[2].Value.ToString() + " " + dg.Rows[dg.CurrentCell.RowIndex].Cells[3].Value.ToString() + "\n";
                                break;
                            case "dg_ch_last_heard_beacons":
                                target_text = dg.Rows[dg.CurrentCell.RowIndex].Cells[0].Value.ToString() + " " + dg.Rows[dg.CurrentCell.RowIndex].Cells[1].Value.ToString() + " " + dg.Rows[dg.CurrentCell.RowIndex].Cells[2].Value.ToString() + " " + dg.Rows[dg.CurrentCell.RowIndex].Cells[3].Value.ToString() + "\n";
                                break;
                            case "dg_ch_adif_history":
                                // Column 0 is skipped and columns 1 through 7 are copied, so each
                                // line holds seven values.
                                target_text = dg.Rows[dg.CurrentCell.RowIndex].Cells[1].Value.ToString() + " " + dg.Rows[dg.CurrentCell.RowIndex].Cells[2].Value.ToString() + " " + dg.Rows[dg.CurrentCell.RowIndex].Cells[3].Value.ToString() + " " + dg.Rows[dg.CurrentCell.RowIndex].Cells[4].Value.ToString() + " " + dg.Rows[dg.CurrentCell.RowIndex].Cells[5].Value.ToString() + " " + dg.Rows[dg.CurrentCell.RowIndex].Cells[6].Value.ToString() + " " + dg.Rows[dg.CurrentCell.RowIndex].Cells[7].Value.ToString() + "\n";
                                break;
                            case "dg_broadcasts":
                                // Six columns, 0 through 5, are joined here.
                                target_text = dg.Rows[dg.CurrentCell.RowIndex].Cells[0].Value.ToString() + " " + dg.Rows[dg.CurrentCell.RowIndex].Cells[1].Value.ToString() + " " + dg.Rows[dg.CurrentCell.RowIndex].Cells[2].Value.ToString() + " " + dg.Rows[dg.CurrentCell.RowIndex].Cells[3].Value.ToString() + " " + dg.Rows[dg.CurrentCell.RowIndex].Cells[4].Value.ToString() + " " + dg.Rows[dg.CurrentCell.RowIndex].Cells[5].Value.ToString() + "\n";
                                break;
                            case "dg_ch_data_stream_log":
                                // As with the history grid, column 0 is left out and only columns
                                // 1 to 3 are copied.
                                target_text = dg.Rows[dg.CurrentCell.RowIndex].Cells[1].Value.ToString() + " " + dg.Rows[dg.CurrentCell.RowIndex].Cells[2].Value.ToString() + " " + dg.Rows[dg.CurrentCell.RowIndex].Cells[3].Value.ToString() + "\n";
                                break;
                            default:
                                break;
                        }
                        // An empty result means the grid name matched no case. Clipboard.SetText
                        // throws on an empty string, so the call is skipped and the clipboard
                        // keeps its previous contents.
                        if (target_text != "")
                        {
                            Clipboard.SetText(target_text);
                        }
                    }
                };
                cmenu.Items.Add(cmenuCopySelected);
                // The strip is attached before its second item is added. Because it is the same
                // object, the later item still shows in the menu.
                dg.ContextMenuStrip = cmenu;

                var cmenuCopyAll = new ToolStripMenuItem("Copy all");
                cmenuCopyAll.Click += (sender, e) =>
                {
                    // This still needs a current cell, even though the selection itself is ignored
                    // and every row is copied.
                    if (dg.CurrentRow != null && dg.CurrentCell != null)
                    {
                        var target_text = "";
                        switch (dg.Name)
                        {
                            case "dg_ch_last_heard_cq":
                                // Rows are walked in the grid's own order, and each adds one
                                // newline-terminated line, so N rows give N lines.
                                foreach (DataGridViewRow row in dg.Rows)
                                {
                                    target_text += row.Cells[0].Value.ToString() + " " + row.Cells[1].Value.ToString() + " " + row.Cells[2].Value.ToString() + " " + row.Cells[3].Value.ToString() + "\n";
                                }
                                break;
                            case "dg_ch_last_heard_beacons":
                                foreach (DataGridViewRow row in dg.Rows)
                                {
                                    target_text += row.Cells[0].Value.ToString() + " " + row.Cells[1].Value.ToString() + " " + row.Cells[2].Value.ToString() + " " + row.Cells[3].Value.ToString() + "\n";
                                }
                                break;
                            case "dg_ch_adif_history":
                                foreach (DataGridViewRow row in dg.Rows)
                                {
                                    // The columns match the single-row copy for this grid (1 to
                                    // 7), so a row reads the same either way.
                                    target_text += row.Cells[1].Value.ToString() + " " + row.Cells[2].Value.ToString() + " " + row.Cells[3].Value.ToString() + " " + row.Cells[4].Value.ToString() + " " + row.Cells[5].Value.ToString() + " " + row.Cells[6].Value.ToString() + " " + row.Cells[7].Value.ToString() + "\n";
                                }
                                break;
                            case "dg_broadcasts":
                                foreach (DataGridViewRow row in dg.Rows)
                                {
                                    target_text += row.Cells[0].Value.ToString() + " " + row.Cells[1].Value.ToString() + " " + row.Cells[2].Value.ToString() + " " + row.Cells[3].Value.ToString() + " " + row.Cells[4].Value.ToString() + " " + row.Cells[5].Value.ToString() + "\n";
                                }
                                break;
                            case "dg_ch_data_stream_log":
                                foreach (DataGridViewRow row in dg.Rows)
                                {
                                    // The columns match the single-row copy (1 to 3). The text is
                                    // built by repeated string concatenation.
                                    target_text += row.Cells[1].Value.ToString() + " " + row.Cells[2].Value.ToString() + " " + row.Cells[3].Value.ToString() + "\n";
                                }
                                break;
                            default:
                                break;
                        }
                        // This uses the same empty-text guard as "Copy selected".
                        if (target_text != "")
                        {
                            Clipboard.SetText(target_text);
                        }
                    }
                };
                cmenu.Items.Add(cmenuCopyAll);
                // This assigns the same strip again, so the grid's menu is unchanged.
                dg.ContextMenuStrip = cmenu;

            }

        }
    }

}
