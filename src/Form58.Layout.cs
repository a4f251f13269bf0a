using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace VarAC;

public partial class Form58 : Form
{
    private void layout_rail()
    {
        if (!dashboard_mode)
        {
            header_h = (int)(modem_row_h * ui_k());
            layout_legend();
            return;
        }
        float k = ui_k();
        int sh = status_strip_h();
        status_rect = new Rectangle(8, map.Height - 8 - sh, map.Width - 16, sh);
        int bottom = status_rect.Y - 6;
        header_h = (int)(modem_row_h * k);      // Tile title / rail header height
        header_gap = (int)(5 * k);               // gap between section header and content
        int w = (int)(350 * k);
        if (rail_w > 0)
            w = rail_w;
        // The cap keeps map_left_least() for the map, but the 220*k floor is applied after it and
        // wins. Example: k 1 with max_w 92 still gives a width of 220.
        int max_w = map.Width - 8 - map_left_least();
        if (w > max_w)
            w = max_w;
        if (w < (int)(220 * k))
            w = (int)(220 * k);
        rail_rect = new Rectangle(map.Width - w - 8, 8, w, bottom - 8);
        rail_action_rows = action_rows(current_actions().Count);
        // With no action rows the rail shows the fused QSY/Connect bar instead, which
        // counts as one section in the budget.
        bool had_fused = connect_row_on;
        connect_row_on = rail_action_rows == 0;
        int avail_rows = rail_action_rows;
        if (connect_row_on)
            avail_rows = 1;                      // the QSY/Connect bar counts as one section
        // QSY reminder strip.
        layout_qsy_reminder = qsy_reminder_shown();
        int qsy_reminder_h = 0;
        if (layout_qsy_reminder)
            qsy_reminder_h = this.qsy_reminder_h() + 8;
        // Slot Rows strip.
        layout_slot_row = slot_row_shown();
        int fixed_below = 8 + rail_big.Height + 2 + slot_row_h()
            + rail_small.Height + 8;         // freq curve + slot row + band + gap
        fixed_below += qsy_reminder_h;
        fixed_below += toggle_row_h() + 8;       // chat feed / roster pair
        // Rows are action_button_h() tall with 6 between them, and the trailing gap is replaced by
        // 10. Example: 2 rows at 24 add 2*30-6+10 = 64.
        if (avail_rows > 0)
            fixed_below += avail_rows * (action_button_h() + 6) - 6 + 10;
        // This must stay the same sum as the first terms of fixed_below, so the connect row starts
        // exactly where the action rows are budgeted.
        int btn_y = rail_rect.Y + 8 + rail_big.Height + 2 + slot_row_h()
            + rail_small.Height + 8 + qsy_reminder_h
            + toggle_row_h() + 8;          // feed / roster pair under the readout
        int ah = action_button_h();

        // Write Voicemail, call-out and Path Finder icon buttons sit to the left of Connect,
        // each shown only while its feature is enabled.
        if (connect_text_w == 0)
        {
            using Font cf = make_font("Arial", 8.5f, FontStyle.Bold);
            connect_text_w = TextRenderer.MeasureText(
                map_text("button_connect", "Connect"), cf,
                System.Drawing.Size.Empty, TextFormatFlags.NoPadding).Width;
        }
        // Measuring happens only while connect_text_w is 0; after that the cached width is reused.
        int cw = connect_text_w + (int)(modem_status_h * k);
        int brc = (int)(26 * k);               // icon button size
        int gap = (int)(5 * k);
        int right_edge = rail_rect.Right - 10;
        write_vmail_button = Rectangle.Empty;
        // Buttons are placed right to left, each taking brc plus gap off right_edge. Vmail sits
        // rightmost, then call-out, then Path Finder.
        if (VarAC.feature_vmail)
        {
            write_vmail_button = new Rectangle(right_edge - brc, btn_y, brc, ah);
            right_edge = write_vmail_button.X - gap;
        }
        callout_button = Rectangle.Empty;
        if (VarAC.feature_call_out)
        {
            callout_button = new Rectangle(right_edge - brc, btn_y, brc, ah);
            right_edge = callout_button.X - gap;
        }
        path_finder_button = Rectangle.Empty;
        if (VarAC.feature_path_finder)
        {
            path_finder_button = new Rectangle(right_edge - brc, btn_y, brc, ah);
            right_edge = path_finder_button.X - gap;
        }
        bool icons_shown = !write_vmail_button.IsEmpty || !callout_button.IsEmpty || !path_finder_button.IsEmpty;
        // The 84*k minimum applies only when the row has no icons.
        if (!icons_shown && cw < (int)(84 * k))
            cw = (int)(84 * k);                // no icons in the row: keep a prominent button
        // A split at the button's right end widens the button while a ping is offered.
        int connect_ext = 0;
        if (ping_offered())
            connect_ext = (int)(18 * k);
        // The split area lies inside connect_button at its right end, not beside it.
        cw += connect_ext;
        connect_button = new Rectangle(right_edge - cw, btn_y, cw, ah);
        connect_split = Rectangle.Empty;
        if (connect_ext > 0)
            connect_split = new Rectangle(connect_button.Right - connect_ext, btn_y,
                connect_ext, ah);
        // Station callsign goes in front of the Connect button: the fused input box sits
        // between the rail edge and the Connect button.
        connect_input_box = new Rectangle(rail_rect.X + 10, btn_y,
            connect_button.X - gap - (rail_rect.X + 10), ah);
        // Chevron on the input box's right end.
        int right_w = (int)(slot_row_px * k);
        connect_chevron = new Rectangle(connect_input_box.Right - right_w, btn_y,
            right_w, ah);
        // The text field keeps its own height, vertically centered in the row.
        int th = tb_connect.Height;
        int cwf = connect_chevron.X - 2 - (connect_input_box.X + 10);
        // The width is clamped to 1 so the text box never receives a zero or negative width.
        if (cwf < 1) cwf = 1;
        tb_connect.Bounds = new Rectangle(connect_input_box.X + 10,
            connect_input_box.Y + (ah - th) / 2, cwf, th);
        bool connect_input_visible = connect_row_on;
        if (freq_menu_shown)
            connect_input_visible = false;
        if (freq_menu_open > 0f)
            connect_input_visible = false;
        if (tb_connect.Visible != connect_input_visible)
            tb_connect.Visible = connect_input_visible;
        // The field is seeded only on that switch and only while empty, so text the user typed is
        // never overwritten.
        if (connect_row_on && !had_fused && tb_connect.Text == "")
            tb_connect.Text = VarAC.connect_to_callsign;
        // Leaving the fused row closes the shared pick menu if it belonged to the connect combo.
        if (!connect_row_on && pick_shown && pick_combo == connect_combo)
            close_pick();
        // The QSY pick menu closes while not connected to a station.
        if (!VarAC.connected_to_station && pick_shown && pick_combo == qsy_combo)
            close_pick();

        // Activity and chat share the lower rail. maxh is the real space available below
        // the fixed block; act_h clamps down to what the window can actually hold, so
        // on a short window the panels stay reachable.
        int stack_top = rail_rect.Y + fixed_below;
        int maxh = rail_rect.Bottom - 8;
        // Tile heights animate between closed and open. act_open follows the activity
        // toggle; chat_open_t follows the chat toggle.
        float act_open = smooth_step(activity_open);
        float chat_open_t = smooth_step(chat_open);
        // With the chat block at the bottom, the rail's lower pane follows the broadcast toggle.
        if (chat_at_bottom)
            chat_open_t = smooth_step(bcast_open);
        int block_h = maxh - stack_top;
        // Activity tile's expanded height: the stored drag size, else a default, clamped
        // between the two bounds below so the list never spills into the chat block.
        float act_min = header_h + 160 * k;
        if (act_h_user > 0)                          // remembered size after a user drag
            act_min = act_h_user;
        float act_exp_min = header_h + header_gap + 40 * k;
        float act_exp_max = block_h - (header_h + header_gap + 90 * k);
        // The upper bound is applied before the lower one, so on a short block the minimum wins.
        // Example: k 1, header_h 24, header_gap 5, block_h 300 gives act_exp_max 181, and the
        // default 184 drops to 181.
        if (act_min > act_exp_max) act_min = act_exp_max;
        if (act_min < act_exp_min) act_min = act_exp_min;
        // Chat collapses to its bare header (header_h) when closed, and closing it absorbs
        // its height back into the activity tile.
        act_min += (block_h - header_h - act_min) * (1f - chat_open_t);
        int act_h = (int)(header_h + (act_min - header_h) * act_open);
        // At chat_open_t 1, chh equals block_h - act_h, so the two tiles fill the block together
        // with no gap.
        int chh = (int)(header_h + (block_h - act_h - header_h) * chat_open_t);
        Rectangle chat_area;
        // Chat pane on top when rail_chat_first, activity stack below.
        if (rail_chat_first)
        {
            chat_area = new Rectangle(rail_rect.X, stack_top, rail_rect.Width, chh);
            activity_block = new Rectangle(rail_rect.X, stack_top + chh, rail_rect.Width, act_h);
        }
        else
        {
            activity_block = new Rectangle(rail_rect.X, stack_top, rail_rect.Width, act_h);
            // Chat pane sits flush under Activity and collapses to just its header when closed.
            chat_area = new Rectangle(rail_rect.X, stack_top + act_h, rail_rect.Width, chh);
        }

        // Log pane across the bottom, beside the rail; the strips end above its top edge.
        int cstrip_bottom = bottom;
        logs_rect = Rectangle.Empty;
        logs_more_rect = Rectangle.Empty;
        // This is the strip width left of the open rail: 8 px margin plus 8 px gap.
        int sbottom = rail_rect.X - 16;      // strips clear the open rail (+8 gap = strips_pad)
        // sbottom is used as the strip width. As the rail closes, it grows by the rail's distance
        // to the map edge. Example: map 1200 wide, rail X 842: open 826, closed 1184.
        sbottom += (int)((map.Width - rail_rect.X) * (1f - smooth_step(rail_open)));
        strips_right = 8 + sbottom;
        bool logs_ok = logs_shown();
        // Below 300*k of width the log pane is not laid out at all, and the strips end at the
        // status row.
        if (sbottom < (int)(300 * k))        // no room beside the rail: bar stays hidden
            logs_ok = false;
        if (logs_ok)
        {
            int default_h = (int)(110 * k);
            if (logs_h > 0)
                default_h = logs_h;
            // The cap at a third of the map is applied before the two-row minimum, so on a short
            // window the minimum wins.
            if (default_h > map.Height / 3)
                default_h = map.Height / 3;
            int content_min = header_h + header_gap + 2 * logs_row_h() + 4;  // 2 rows visible
            if (default_h < content_min)
                default_h = content_min;
            int btn_min = (int)(header_h + 4);           // collapsed: header bar + gap
            default_h = (int)(btn_min + (default_h - btn_min) * smooth_step(logs_open));
            logs_rect = new Rectangle(8, bottom - default_h, sbottom, default_h);
            logs_more_rect = new Rectangle(logs_rect.Right - (int)(54 * k),
                logs_rect.Y + (int)(3 * k), (int)(24 * k), (int)(24 * k));
            // Every later strip stacks upward from cstrip_bottom, 6 px above the log pane.
            cstrip_bottom = logs_rect.Y - 6;
        }
        bottom_strip_top = cstrip_bottom;
        // With chat at the bottom, the chat block sits above the log pane beside the rail,
        // and the rail's chat area goes to the broadcast panel.
        if (chat_at_bottom)
        {
            int csh = map.Height / 3;
            if (chat_strip_h > 0)
                csh = chat_strip_h;
            int csh_max = map.Height * 6 / 10;
            if (csh > csh_max)
                csh = csh_max;
            int csh_min = (int)header_h + header_gap + (int)(90 * k);
            if (csh < csh_min)
                csh = csh_min;
            int csh_btn = (int)(header_h) + 4;
            csh = (int)(csh_btn + (csh - csh_btn) * smooth_step(chat_open));
            chat_block = new Rectangle(8, cstrip_bottom - csh,
                sbottom, csh);
            bottom_strip_top = chat_block.Y;
            bcast_rect = chat_area;
        }
        else
            chat_block = chat_area;
        // The chat tile's header carries the pop-out button, right-aligned.
        int place_size = (int)(modem_status_h * k);
        if (chat_at_bottom)
            chat_place_button = new Rectangle(chat_block.Right - (int)(52 * k), chat_block.Y + (int)(5 * k), place_size, place_size);
        else
            chat_place_button = new Rectangle(chat_block.Right - (int)(76 * k), chat_block.Y + (int)(5 * k), place_size, place_size);
        chat_input_connected = VarAC.connected_to_station;
        // The input stays inactive through the open animation and only turns on at exactly 1.
        chat_input_on = chat_open >= 1f;
        // From the rail, the input only activates once the rail is fully open.
        if (!chat_at_bottom && rail_open < 1f)
            chat_input_on = false;
        // Viewing another station's chat disables the input.
        bool live_mode = chat_view_callsign != "";
        if (live_mode)
            chat_input_on = false;
        // Input field, chat_input_lines rows tall with a margin above and below.
        int _ch = tb_chat_input.Font.Height;
        int _cf = chat_input_lines * _ch + 2;
        int ch = _cf + 10;
        int cs = _ch + 2 + 10;
        // The AI and canned-response buttons stack left of the compose box, the send
        // button sits on its right unless Enter sends.
        layout_ai_button = ai_button_wanted();
        int confw = cs;
        int instr = chat_block.X + 8;
        // Left to right the order is AI button (optional), canned button, then the input box.
        // instr is the canned button's X.
        if (layout_ai_button)
            instr = instr + confw + 6;
        int bixs = instr + confw + 6;
        layout_enter_to_send = VarAC.enter_to_send_message;
        int sendw = cs;
        int raril = chat_block.Right - 8;
        if (!layout_enter_to_send)
            raril = raril - sendw - 6;
        chat_input_box = new Rectangle(bixs, chat_block.Bottom - 12 - ch,
            raril - bixs, ch);
        // The side buttons are bottom-aligned with the input box, so they stay beside the last
        // line as the box grows.
        canned_button = new Rectangle(instr, chat_input_box.Bottom - sendw,
            confw, confw);
        ai_button = Rectangle.Empty;
        if (layout_ai_button)
            ai_button = new Rectangle(chat_block.X + 8, chat_input_box.Bottom - sendw,
                confw, confw);
        chat_send_button = Rectangle.Empty;
        if (!layout_enter_to_send)
            chat_send_button = new Rectangle(raril + 6, chat_input_box.Bottom - sendw,
                sendw, sendw);
        int emoji_size = _ch + 4;
        // The emoji button is centred on the bottom one-row band of the box.
        emoji_button = new Rectangle(chat_input_box.Right - 6 - emoji_size,
            chat_input_box.Bottom - sendw / 2 - emoji_size / 2, emoji_size, emoji_size);
        int cl_size = emoji_size;
        chat_clear_button = new Rectangle(emoji_button.X - 2 - cl_size,
            emoji_button.Y, cl_size, cl_size);
        // The text field leaves 10 px at each side plus room for the emoji and clear buttons with
        // 2 px gaps.
        tb_chat_input.Bounds = new Rectangle(chat_input_box.X + 10, chat_input_box.Y + 5,
            chat_input_box.Width - 20 - emoji_size - 2 - cl_size - 2, _cf);

        // Replying-to bar: bottom-anchored, just above the text field.
        {
            reply_bar_rect = Rectangle.Empty;
            reply_bar_close = Rectangle.Empty;
            bool bar_on = false;
            // The reply bar needs a live connection and a reply target, and never shows in live
            // mode.
            if (chat_input_connected && reply_target != null)
                bar_on = true;
            if (live_mode)
                bar_on = false;
            if (bar_on)
            {
                int bar_h = 6 + reply_title_font.Height + 1
                    + reply_font.Height + 6;
                reply_bar_rect = new Rectangle(chat_input_box.X,
                    chat_input_box.Y - 5 - bar_h,
                    chat_input_box.Width, bar_h);
                // Close X vertically centered in the bar.
                int xsize = (int)(modem_status_h * k);
                reply_bar_close = new Rectangle(reply_bar_rect.Right - 6 - xsize,
                    reply_bar_rect.Y + (bar_h - xsize) / 2, xsize, xsize);
            }
        }
        // Live-mode bar: in place of the compose row, one row high.
        chat_live_bar = Rectangle.Empty;
        if (live_mode)
            chat_live_bar = new Rectangle(chat_block.X + 8, chat_block.Bottom - 12 - cs,
                chat_block.Width - 16, cs);
        // Close any open in-panel popup when the input is deactivated.
        if (!chat_input_on)
        {
            if (pick_shown && pick_combo == canned_combo)
                close_pick();
            if (emoji_panel_shown)
                close_emoji_panel();
            if (canned_shown)
                close_canned_panel();
        }
        // Show the text field when the chat input is on; hide it on any covering overlay.
        bool chat_input_visible = chat_input_on;
        if (freq_menu_shown)
            chat_input_visible = false;
        if (freq_menu_open > 0f)
            chat_input_visible = false;
        // Bottom feed: every overlay on this side suppresses the input.
        if (chat_at_bottom)
        {
            if (notif_shown)
                chat_input_visible = false;
            if (tune_shown)
                chat_input_visible = false;
            if (services_shown)
                chat_input_visible = false;
            if (cluster_shown)
                chat_input_visible = false;
            if (gps_shown)
                chat_input_visible = false;
            if (vmail_panel_shown)
                chat_input_visible = false;
            if (log_shown)
                chat_input_visible = false;
        }
        // A toast card overlapping the compose row hides the input.
        if (!tip_strip_card.IsEmpty && tip_strip_card.IntersectsWith(chat_input_box))
            chat_input_visible = false;
        tb_chat_input.Visible = chat_input_visible;

        // Chat feed body: under the header divider, above the reply bar or input.
        {
            int body_top = chat_block.Y + header_h + header_gap;
            int body_bottom = chat_input_box.Y - 14;
            // Live mode takes priority over the reply bar, which takes priority over the input
            // box. The height is clamped at 0 on tiny windows.
            if (!reply_bar_rect.IsEmpty)
                body_bottom = reply_bar_rect.Y - 14;
            if (live_mode)
                body_bottom = chat_live_bar.Y - 10;
            int body_h = body_bottom - body_top;
            if (body_h < 0) body_h = 0;
            chat_rect = new Rectangle(chat_block.X + 8, body_top, chat_block.Width - 16, body_h);
        }

        // The rail shrinks toward its fixed block while it animates closed.
        rail_full_bottom = rail_rect.Bottom;
        if (rail_open < 1f)
        {
            // The rail shrinks from its full height down to fixed_below. rail_full_bottom keeps
            // the unshrunk edge.
            int rail_h = (int)(fixed_below + (rail_rect.Height - fixed_below) * smooth_step(rail_open));
            rail_rect = new Rectangle(rail_rect.X, rail_rect.Y, rail_rect.Width, rail_h);
        }
        // When the rail is fully closed, its tiles lose their rectangles. A chat block at the
        // bottom is kept because it does not live in the rail.
        if (rail_open <= 0f)
        {
            activity_block = Rectangle.Empty;
            if (!chat_at_bottom)
            {
                chat_block = Rectangle.Empty;
                chat_rect = Rectangle.Empty;
                chat_input_box = Rectangle.Empty;
                canned_button = Rectangle.Empty;
                ai_button = Rectangle.Empty;
                chat_send_button = Rectangle.Empty;
                emoji_button = Rectangle.Empty;
                chat_clear_button = Rectangle.Empty;
                reply_bar_rect = Rectangle.Empty;
                reply_bar_close = Rectangle.Empty;
                chat_live_bar = Rectangle.Empty;
                chat_place_button = Rectangle.Empty;
            }
        }

        // Broadcast panel: a strip beside the rail when chat is in the rail, folding to its
        // header and then hiding as the space narrows.
        bcast_folded = false;
        bcast_hidden = false;
        if (!chat_at_bottom)
        {
            // Hidden implies folded: below 220*k the strip shows only its header, and below 130*k
            // it disappears.
            if (sbottom < (int)(220 * k))
                bcast_folded = true;
            if (sbottom < (int)(130 * k))
                bcast_hidden = true;
            int bh = (int)(78 * k);
            if (bcast_h > 0)
                bh = bcast_h;
            if (bh > map.Height / 2)
                bh = map.Height / 2;
            // The half-map cap comes first, so the header-plus-grace minimum wins on a short map.
            if (bh < header_h + header_gap + cluster_db_grace)
                bh = header_h + header_gap + cluster_db_grace;
            int bh_btn = header_h + 4;
            bh = (int)(bh_btn + (bh - bh_btn) * smooth_step(bcast_open));
            // Folding forces the header-only height whatever the open animation says.
            if (bcast_folded)
                bh = bh_btn;
            bcast_rect = new Rectangle(8, cstrip_bottom - bh, sbottom, bh);
            if (bcast_hidden)
                bcast_rect = new Rectangle(8, cstrip_bottom, 0, 0);
            bottom_strip_top = bcast_rect.Y;
        }
        else if (rail_open <= 0f)
        {
            bcast_hidden = true;
            // With the chat at the bottom, the broadcast panel occupies the rail's chat area, so a
            // closed rail collapses it to nothing.
            bcast_rect = new Rectangle(rail_rect.X, rail_rect.Bottom, 0, 0);
        }
        int more_size = (int)(24 * k);
        int more_y = bcast_rect.Y + (int)(3 * k);
        if (chat_at_bottom)
        {
            bcast_more_rect = new Rectangle(bcast_rect.Right - (int)(80 * k), more_y, more_size, more_size);
            bcast_place_button = new Rectangle(bcast_rect.Right - (int)(104 * k), more_y + (int)(2 * k),
                place_size, place_size);
        }
        else
        {
            bcast_more_rect = new Rectangle(bcast_rect.Right - (int)(54 * k), more_y, more_size, more_size);
            bcast_place_button = new Rectangle(bcast_rect.Right - (int)(78 * k), more_y + (int)(2 * k),
                place_size, place_size);
            if (bcast_folded)
            {
                bcast_more_rect = new Rectangle(bcast_rect.Right - (int)(32 * k), more_y, more_size, more_size);
                bcast_place_button = Rectangle.Empty;
            }
        }
        if (bcast_hidden)
        {
            bcast_more_rect = Rectangle.Empty;
            bcast_place_button = Rectangle.Empty;
        }
        int bcast_input_w = (int)(260 * k);
        if (bcast_input_w > bcast_rect.Width / 2)
            bcast_input_w = bcast_rect.Width / 2;
        if (chat_at_bottom)
            bcast_input_w = bcast_rect.Width - 16;
        // When the width ends up under 120*k, neither the field nor its buttons are laid out.
        bool bcast_input_fits = bcast_input_w >= (int)(120 * k);
        if (bcast_folded)
            bcast_input_fits = false;
        if (bcast_hidden)
            bcast_input_fits = false;
        bcast_rows_top = bcast_rect.Y + header_h + header_gap;
        bool bcast_input_visible = bcast_open >= 1f;
        if (!bcast_input_fits)
            bcast_input_visible = false;
        if (notif_shown)
            bcast_input_visible = false;
        if (tune_shown)
            bcast_input_visible = false;
        if (services_shown)
            bcast_input_visible = false;
        if (cluster_shown)
            bcast_input_visible = false;
        if (gps_shown)
            bcast_input_visible = false;
        if (!VarAC.feature_broadcast)
            bcast_input_visible = false;
        bcast_send_button = Rectangle.Empty;
        bcast_input_box = Rectangle.Empty;
        bcast_clear_button = Rectangle.Empty;
        // Geometry for the broadcast input is laid out from the feature flag and the fit test
        // alone, not from visibility. The overlap checks against the vmail panel, the toast card
        // and the log pane still need a real bcast_input_box while the field is hidden.
        bool bcast_input_laid = VarAC.feature_broadcast;
        if (!bcast_input_fits)
            bcast_input_laid = false;
        if (bcast_input_laid)
        {
            // In the header next to the pop-out button, or under the header at the bottom.
            int iy = bcast_rect.Y + (int)(3 * k);
            // This reads bcast_place_button, so the pop-out button must be placed before this
            // block. In the rail it is empty only when folded, and folding already clears
            // bcast_input_fits.
            int ir = bcast_place_button.Left - 8;
            if (chat_at_bottom)
            {
                iy = bcast_rect.Y + header_h + (int)(2 * k);
                ir = bcast_rect.Right - 8;
            }
            if (!layout_enter_to_send)
            {
                bcast_send_button = new Rectangle(ir - (int)(24 * k), iy, (int)(24 * k), (int)(24 * k));
                ir = bcast_send_button.X - 6;
            }
            // At the bottom the field spans from the panel's left margin to the send button or
            // right margin, replacing the width set above.
            if (chat_at_bottom)
                bcast_input_w = ir - (bcast_rect.X + 8);
            bcast_input_box = new Rectangle(ir - bcast_input_w, iy, bcast_input_w, (int)(24 * k));
            if (chat_at_bottom)
                bcast_rows_top = bcast_input_box.Bottom + header_gap;
            int line_h = tb_bcast_input.one_line_height;
            // The text line is capped to leave 2 px above and below inside the 24*k box.
            if (line_h > bcast_input_box.Height - 4)
                line_h = bcast_input_box.Height - 4;
            int clear_size = (int)(18 * k);
            // The clear button sits left of the character counter, 10 px in from the box's right
            // edge.
            bcast_clear_button = new Rectangle(bcast_input_box.Right - 10 - bcast_counter_w() - 2 - clear_size,
                bcast_input_box.Y + (bcast_input_box.Height - clear_size) / 2, clear_size, clear_size);
            int text_w = bcast_input_box.Width - 20 - bcast_counter_w() - clear_size - 4;
            if (text_w < 1)
                text_w = 1;
            tb_bcast_input.Bounds = new Rectangle(bcast_input_box.X + 10,
                bcast_input_box.Y + (bcast_input_box.Height - line_h) / 2, text_w, line_h);
        }
        // Overlapping panels hide the broadcast input.
        if (vmail_panel_shown)
        {
            if (vmail_panel_bounds().IntersectsWith(bcast_input_box))
                bcast_input_visible = false;
        }
        if (!tip_strip_card.IsEmpty && tip_strip_card.IntersectsWith(bcast_input_box))
            bcast_input_visible = false;
        // The log panel is laid out here so that log_rect is current for the overlap test on the
        // next line.
        layout_log_panel();
        if (log_shown && log_rect.IntersectsWith(bcast_input_box))
            bcast_input_visible = false;
        tb_bcast_input.Visible = bcast_input_visible;

        // The legend runs after the rail because it reads rail_rect and header_h to decide the
        // compact settings button.
        layout_legend();
        follow_map_view();
    }

    private void layout_legend()
    {
        float k = ui_k();
        // Link section: when its wanted height changes, every legend control shifts by the
        // difference.
        int want_link = wanted_link_section_h();
        // link_section_h records the shift already applied, so each change moves every control
        // exactly once. Example: going from 0 to 40 moves each control down 40.
        if (want_link != link_section_h)
        {
            int delta = want_link - link_section_h;
            foreach (Control c in legend_controls)
                c.Top += delta;
            link_section_h = want_link;
        }
        space_legend_rows();
        // Painted content bounds: the union of the controls, widened to the painted right
        // edge and extended to the content bottom.
        Rectangle content = legend_controls[0].Bounds;
        foreach (Control c in legend_controls)
            content = Rectangle.Union(content, c.Bounds);
        int content_right = painted_legend_right(content.X, k);
        if (content_right > content.Right)
        {
            content.Width = content_right - content.X;
        }
        if (legend_content_bottom > content.Y)
        {
            content.Height = legend_content_bottom - content.Y;
        }
        // Row painters derive their widths from these bands.
        other_title_rect = new Rectangle(content.X, other_title_rect.Y,
            content.Width, other_title_rect.Height);
        zoom_row_rect = new Rectangle(zoom_row_rect.X, zoom_row_rect.Y,
            content.Right - zoom_row_rect.X, zoom_row_rect.Height);
        int notif_text_gap = (int)(6 * k);
        legend_notice_rect = new Rectangle(content.X,
            content.Y - legend_notice_h, content.Width, legend_notice_h - notif_text_gap);
        content = Rectangle.Union(content, legend_notice_rect);
        link_section_rect = Rectangle.Empty;
        if (link_section_h > 0)
        {
            // The link section is stacked above the union, which already includes the notice, so
            // from top to bottom the order is link section, notice, controls.
            link_section_rect = new Rectangle(content.X, content.Y - link_section_h,
                content.Width, link_section_h);
            content = Rectangle.Union(content, link_section_rect);
        }
        // The unions moved content.Y up, so the height is recomputed to keep the original bottom.
        if (legend_content_bottom > content.Y)
        {
            content.Height = legend_content_bottom - content.Y;
        }
        // Settings button: constant-size rounded rectangle under the status block.
        settings_button_rect = new Rectangle(content.X, content.Bottom + (int)(8 * k),
            content.Width, (int)(26 * k));
        content = Rectangle.Union(content, settings_button_rect);
        // Inflating by 8 adds 8 on every side, so the width grows by 16.
        content.Inflate(8, 8);
        legend_full = new Rectangle(content.X, content.Y,
            content.Width + (int)(26 * k), content.Height);

        // Dashboard mode only: the profile selector sits in the link section's row.
        if (dashboard_mode && !link_section_rect.IsEmpty)
        {
            int th = combobox_map_selector.Height;
            int col_w = link_section_rect.X + profile_title_w();
            int top = legend_full.Y + (header_h - th) / 2;
            profile_combo.Bounds = new Rectangle(col_w, top, link_section_rect.Right - col_w, th);
        }

        // Collapsed size: header height, and a narrower width when space is short.
        int cur_w0 = (int)(110 * k);
        int collapsed_h = header_h;
        // In dashboard mode, a lack of room beside the rail shrinks the collapsed legend
        // to a single settings button.
        settings_compact = false;
        if (dashboard_mode)
        {
            int rx = rail_rect.X - rail_big.Height - (int)(8 * k) - 8;
            // When the collapsed width plus the compact logo no longer fits left of the rail, the
            // legend collapses to a 36*k gear button.
            if (8 + cur_w0 + 8 + logo_compact_w() > rx)
            {
                settings_compact = true;
                cur_w0 = (int)(36 * k);
            }
        }

        float t = smooth_step(legend_open);
        // Both size values interpolate from the collapsed size to legend_full on the eased
        // legend_open.
        int cur_w = cur_w0 + (int)((legend_full.Width - cur_w0) * t);
        int cur_h = collapsed_h + (int)((legend_full.Height - collapsed_h) * t);
        panel_rect = new Rectangle(legend_full.X, legend_full.Y, cur_w, cur_h);

        // Controls are painted, not shown.
        foreach (Control c in legend_controls)
            if (c.Visible)
                c.Visible = false;
    }

    // Legend header bar with the minimize / expand button.
    private void draw_legend_button(Graphics g)
    {
        Rectangle rect = new Rectangle(panel_rect.X, panel_rect.Y, panel_rect.Width, header_h);
        // Cross button at right (minimize / expand), geometry shared with draw_tile_header
        int cs = (int)(modem_status_h * ui_k());
        Rectangle cr = new Rectangle(panel_rect.Right - (int)(modem_row_h * ui_k()),
            rect.Y + (rect.Height - cs) / 2, cs, cs);
        // The hit area is refreshed on every paint, so clicks match the geometry last drawn.
        tile_buttons["legend_min"] = cr;
        string cs_text = "\u2013";
        Font cs_font = rail_small;
        if (legend_min)
            cs_text = "+";
        bool gear_mode = false;
        // The gear replaces the minimize glyph only in compact mode and below 0.3 open. This is
        // the same threshold that hides the Settings label and the profile pill.
        if (settings_compact && legend_open < 0.3f)
            gear_mode = true;
        if (gear_mode)
        {
            cs_text = "\u2699";                  // settings gear on the one-button settings surface
            cs_font = symbol_font;
        }
        using (StringFormat sf = new StringFormat())
        using (StringFormat sf_left = new StringFormat())
        {
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            sf_left.LineAlignment = StringAlignment.Center;
            sf_left.FormatFlags = StringFormatFlags.NoWrap;
            g.DrawString(cs_text, cs_font, Brushes.LightGray,
                new RectangleF(cr.X, cr.Y + 1, cr.Width, cr.Height), sf);
            // Label shows while the legend is collapsed (the gear stays alone).
            if (legend_open < 0.3f && !gear_mode)
                g.DrawString(map_text("settings_title", "Settings"), rail_small, Brushes.LightGray,
                    new RectangleF(rect.X + 10, rect.Y + 1, cr.X - rect.X - 10, rect.Height), sf_left);
        }
    }
    // Width spanned by the legend controls.
    private int legend_notice_text_w()
    {
        int lx = legend_controls.Min(c => c.Left);
        int rx = legend_controls.Max(c => c.Right);
        return rx - lx;
    }

    // Notice Tile: dim plate behind the notice text; paints only where it fits.
    private void draw_legend_notice(Graphics g)
    {
        if (legend_notice_rect.IsEmpty)
            return;
        // The notice is skipped rather than clipped until the growing panel contains it with a 4
        // px margin.
        if (legend_notice_rect.Right > panel_rect.Right - 4)
            return;
        if (legend_notice_rect.Bottom > panel_rect.Bottom - 4)
            return;
        // Skip when it reaches below the map region.
        if (legend_notice_rect.Bottom > map_region_bottom)
            return;
        // The caller's smoothing mode is restored after the plate.
        SmoothingMode smode = g.SmoothingMode;
        g.SmoothingMode = SmoothingMode.AntiAlias;
        using (Brush plate = new SolidBrush(Color.FromArgb(200, 0, 0, 0)))
        {
            RectangleF r = new RectangleF(legend_notice_rect.X - 4, legend_notice_rect.Y - 2,
                legend_notice_rect.Width + 8, legend_notice_rect.Height + 4);
            fill_rounded(g, r, 6, plate);
        }
        g.SmoothingMode = smode;

        Bitmap img = glyph_image(label_locator_disclaimer.Text, legend_notice_font,
            Color.FromArgb(225, 225, 225), legend_notice_rect.Size,
            TextFormatFlags.WordBreak | TextFormatFlags.NoPadding);
        g.DrawImage(img, legend_notice_rect.X, legend_notice_rect.Y, img.Width, img.Height);
    }

    // Paints the legend's combo pills and records their hit areas.
    private void draw_legend_pills(Graphics g)
    {
        // Combo pills: the ComboBoxes themselves are invisible; the pills are the visual
        // affordance. Only pills inside the panel are painted.
        legend_pill_hits.Clear();
        SmoothingMode smode = g.SmoothingMode;
        g.SmoothingMode = SmoothingMode.AntiAlias;
        using Font chev_font = make_font("Arial", 6.5f, FontStyle.Regular);
        using StringFormat pill_sf = new StringFormat();
        using StringFormat chev_sf = new StringFormat();
        pill_sf.LineAlignment = StringAlignment.Center;
        pill_sf.FormatFlags = StringFormatFlags.NoWrap;
        pill_sf.Trimming = StringTrimming.EllipsisCharacter;
        chev_sf.Alignment = StringAlignment.Center;
        chev_sf.LineAlignment = StringAlignment.Center;
        foreach (ComboBox pc in legend_combos)
        {
            Rectangle pb = slim_pill(pc.Bounds);
            // Pills that do not fit inside the animating panel are neither painted nor added to
            // the hits.
            if (pb.Right > panel_rect.Right - 4)
                continue;
            if (pb.Bottom > panel_rect.Bottom - 4)
                continue;
            // Each row shows only where it applies.
            if (!legend_row_open(pc, pb))
                continue;
            legend_pill_hits.Add(new KeyValuePair<Rectangle, ComboBox>(pb, pc));
            string txt = "";
            if (pc.SelectedItem != null)
                txt = pick_item_text(pc, pc.SelectedItem);  // localized label, not the raw enum
            paint_pill(g, pb, pc, txt, chev_font, pill_sf, chev_sf);
        }
        // The profile selector gets the same pill, shown once the legend is open.
        if (profile_row_shown())
        {
            Rectangle pb = slim_pill(profile_combo.Bounds);
            bool ok = true;
            if (legend_open < 0.3f)
                ok = false;
            if (pb.Right > panel_rect.Right - 4)
                ok = false;
            if (pb.Bottom > panel_rect.Bottom - 4)
                ok = false;
            if (ok)
            {
            legend_pill_hits.Add(new KeyValuePair<Rectangle, ComboBox>(pb, profile_combo));
            paint_pill(g, pb, profile_combo, profile_display_name(VarAC.varac_ini_file),
                chev_font, pill_sf, chev_sf);
            }
        }
        g.SmoothingMode = smode;
    }

    // Slim pill: an 18px pill centered in the combo box's row when the box is taller.
    private Rectangle slim_pill(Rectangle r)
    {
        // Example: at k 1 a 24 px combo gives an 18 px pill 3 px down. At k 1.5 the pill would be
        // 27, so the box is returned unchanged.
        int ph = (int)(18 * ui_k());
        if (ph >= r.Height)
            return r;
        return new Rectangle(r.X, r.Y + (r.Height - ph) / 2, r.Width, ph);
    }

    // One combo pill: hover/popped-open tint, capsule fill + outline, chevron.
    private void paint_pill(Graphics g, Rectangle r, ComboBox combo, string text,
        Font chevron_font, StringFormat text_format, StringFormat chevron_format)
    {
        // The pick menu is shared, so a pill counts as popped open only while the menu
        // belongs to its own combo.
        bool popped_open = false;
        if (pick_shown && pick_combo == combo)
            popped_open = true;
        // Popped open overrides hover, which overrides the base alpha.
        int fill_a = cluster_db_grace;
        if (combo == pill_hover)
            fill_a = 55;
        if (popped_open)
            fill_a = 65;
        int line_a = 50;
        if (popped_open)
            line_a = 130;
        using (Brush fill = new SolidBrush(Color.FromArgb(fill_a, 255, 255, 255)))
        using (Pen line = new Pen(Color.FromArgb(line_a, 255, 255, 255)))
        {
            fill_rounded(g, new RectangleF(r.X, r.Y, r.Width, r.Height),
                r.Height / 2f, fill);
            draw_rounded(g, new RectangleF(r.X, r.Y, r.Width, r.Height),
                r.Height / 2f, line);
        }
        float chev_w = 14f;
        float tx = r.X + 9;
        // The instance pill's text is led by a dot for the picked instance.
        if (combo == combobox_instance && instance_pick > 0)
        {
            float iscale = ui_k();
            float dt = 7 * iscale;
            draw_instance_dot(g, r.X + 9, r.Y + (r.Height - dt) / 2f,
                dt, instance_pick);
            tx = r.X + 9 + dt + 5 * iscale;
        }
        // The text stops chev_w short of the right edge, leaving room for the chevron.
        RectangleF tr = new RectangleF(tx, r.Y + 1,
            r.Right - chev_w - tx, r.Height);
        g.DrawString(text, pill_font, Brushes.White, tr, text_format);
        // Chevron: white while hovering or popped open.
        Brush chev_brush = Brushes.Gray;
        if (combo == pill_hover)
            chev_brush = Brushes.White;
        if (popped_open)
            chev_brush = Brushes.White;
        g.DrawString("▼", chevron_font, chev_brush,
            new RectangleF(r.Right - chev_w - 3, r.Y + 1, chev_w, r.Height), chevron_format);
    }
}
