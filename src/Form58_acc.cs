/*
 * Builds an accessibility model of a dashboard whose controls are mostly painted rather than real,
 * so a screen reader can reach and describe them. acc_setup names the real text boxes and combo
 * boxes once and hooks map focus changes. acc_items turns the current layout rectangles
 * (frequency, status, logo, action buttons, tiles, legend pills and check boxes, setting links,
 * the settings button and the text boxes) into acc_item entries, sorts them into reading order,
 * and caches the list in acc_cache. The layout rectangles must already be set when the list is
 * built. acc_tick clears the cache once acc_reannounce_at passes and tells the canvas that the
 * focused item changed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace VarAC;

public partial class Form58 : Form
{
	private int acc_focus_region;
	/// <summary>
	/// Null means the list must be rebuilt. acc_items fills it, and acc_tick empties it so that
	/// changed values or states are picked up on the next build.
	/// </summary>
	private List<acc_item> acc_cache;
	private VarAC.map_data[] all_data_arr;
	private VarAC.map_me me_local;
	private Point tip_anchor;
	private const double tip_delay = 0.45;
	private bool isDragging = false;
	private Point lastMousePosition;
	/// <summary>
	/// A Windows Forms timer raises Tick on the UI thread, so its handler can touch controls and
	/// these fields directly.
	/// </summary>
	private Timer animationTimer = new System.Windows.Forms.Timer();
	private float dashOffset = 0f;
	private int debug_paints;
	private double debug_paint_ms;
	private double debug_paint_max_ms;
	private int debug_ticks;
	private double debug_tick_ms;
	private double debug_tick_max_ms;
	private int debug_stations_drawn;
	private int debug_bg_renders;
	private string map_title_text;
	private bool debug_title_shown;
	private Dictionary<Control, Rectangle> legend_base_bounds;
	private Dictionary<Control, Font> legend_base_fonts;
	private bool zoom_dragging;
	private bool zoom_hover;
	private Font zoom_frozen_font;
	private bool _maintainAspectRatio = true;
	private const double FormAspectRatio = 16.0 / 9.0;
	private Bitmap frame_cache;
	private float dot_r;
	private Rectangle panel_rect;
	private Rectangle rail_rect;
	private bool map_press;
	private Point map_press_point;
	private int activity_visible_rows;
	private const double ripple_seconds = 2.5;
	private Image map_image;
	private Bitmap bg;
	private Point bg_offset;
	private float bg_zoom;
	private Image bg_image;
	private float time_panel_open;
	private bool time_panel_wanted;
	private const double time_panel_grace = 0.35;
	private bool time_dragging;
	private bool time_hover;
	private int loaded_minutes;
	private bool time_preload_running;
	private int time_preload_minutes;
	private VarAC.map_data[] time_preload_data;
	private Dictionary<string, List<VarAC.map_alert>> time_preload_alerts;
	private bool time_preload_ready;
	private bool station_fades_running;
	private const float fade_per_second = 4f;
	private Rectangle chat_rect;
	private Rectangle chat_input_box;
	private VarAC dashboard;
	private bool chat_was_sending;
	private bool bcast_was_on_air;
	private VarAC.map_data notice_connect_entry;
	private const double held_notice_seconds = 15d;
	private bool freq_menu_shown;
	private float freq_menu_open;
	private float freq_menu_scroll;
	private Rectangle freq_menu_rect;
	private Rectangle freq_click_rect;
	private bool freq_digits_hover;
	private bool swallow_mouse_up;
	private bool chat_input_changing;
	private bool was_receiving;
	private bool chat_scrollbars_pending;
	private bool chat_input_on;
	private bool chat_input_connected;
	private int general_view_rows;
	private VarAC.map_chat_line reply_target;
	private float heart_ink_dpi;
	private int chat_view_new;
	private const float chat_intro_step = 0.035f;
	private const float chat_intro_slide = 0.24f;
	private const int chat_intro_stagger_max = 8;
	private bool inputs_speller_on;
	private bool chat_input_had_text;
	private bool bcast_input_had_text;
	private Control cleared_box;
	private bool activity_menu_shown;
	private bool bcast_trimming;
	private Rectangle bcast_input_box;
	private int instance_pick;
	private const int instance_read_every = 10;
	private const int instance_list_days = 365;
	private const float instance_dot_d = 8f;
	private const float instance_dot_gap = 6f;
	private Rectangle bcast_rect;
	private Rectangle bcast_more_rect;
	private bool logs_min;
	private int logs_h;
	private int logs_app_scroll;
	private int logs_modem_scroll;
	private ContextMenuStrip logs_menu;
	private bool dashboard_tick_syncing;
	private bool closing_started_here;
	private VarAC.map_chat_line menu_chat_line;
	private VarAC.map_broadcast menu_bcast;
	private ToolStripMenuItem chat_translate_item;
	private ToolStripMenuItem bcast_translate_item;
	private Rectangle status_rect;
	private bool activity_min;
	private bool chat_min;
	private bool bcast_min;
	private bool legend_min;
	private const int section_link = 0;
	private const int section_emcomm = 1;
	private const int section_map = 2;
	private const int section_other = 3;
	private int map_region_top;
	private int map_region_bottom;
	private int other_region_top;
	private int other_region_bottom;
	private int legend_content_bottom;
	private Rectangle legend_full;
	private ComboBox pill_hover;
	private CheckBox legend_check_hover;
	private ComboBox pick_combo;
	private bool pick_shown;
	private float pick_open;
	private float pick_scroll;
	private Rectangle pick_rect;
	private bool pick_bar_hover;
	private bool pick_bar_dragging;
	private float pick_bar_grab;
	private float pick_max_scroll;
	private int legend_notice_h;
	private Rectangle legend_notice_rect;
	private int link_section_h;
	private bool settings_button_hover;
	private bool logo_loaded;
	private Bitmap logo_mark;
	private Bitmap logo_full;
	private Bitmap logo_scaled;
	private bool logo_pressed;
	private const double tile_anim_seconds = 0.18;
	private bool rail_chat_first;
	private Rectangle activity_block;
	private Rectangle chat_block;
	private int header_h;
	private int header_gap;
	private int rail_w;
	private bool chat_at_bottom;
	private int chat_strip_h;
	private int bottom_strip_top;
	private int bcast_rows_top;
	private bool tile_drag_moving;
	private bool rail_min;
	private int rail_full_bottom;
	private bool settings_compact;
	private bool bcast_folded;
	private bool bcast_hidden;
	private int bcast_h;
	private int act_h_user;
	private bool split_hover;
	private int activity_scroll;
	private bool new_station_checking;
	private const int new_station_batch = 10;
	private bool drag_scrolling;
	private float drag_start_scroll;
	private float drag_last_y;
	private float drag_velocity;
	private Action drag_tap;
	private const float drag_threshold = 6f;
	private int activity_row_px;
	private int bcast_row_px;
	private float activity_glide;
	private float activity_glide_part;
	private float bcast_glide;
	private float bcast_glide_part;
	private int bcast_scroll;
	private float scroll_drag_offset;
	private bool bars_moving;
	private float chat_scroll;
	private float chat_scroll_target;
	private float chat_max_scroll;
	private float chat_content_h;
	private bool startup_history_loaded;
	private int rail_action_rows;
	private bool on_air_is_relay;
	private bool emoji_panel_shown;
	private float emoji_scroll;
	private int emoji_cell_px;
	private const int emoji_recent_max = 24;
	private const double map_notice_seconds = 6d;
	private int notif_new_count;
	private bool notif_shown;
	private int notif_scroll;
	private const int notif_load_rows = 200;
	private const int notif_max_rows_shown = 8;
	private bool vmail_panel_shown;
	private bool vmail_hover;
	private bool vmail_blocked;
	private DateTime vmail_hover_since;
	private DateTime vmail_left_since;
	private const double vmail_panel_delay = 0.25;
	private const double vmail_panel_grace = 0.35;
	private bool tune_shown;
	private bool tune_dragging;
	private int tune_drag_level;
	/// <summary>
	/// Volatile keeps reads of these flags from being served from a cached value, so a write made
	/// on another thread is seen by the next check.
	/// </summary>
	private volatile bool modem_connect_done;
	private volatile bool modem_disconnect_done;
	private const int modem_confirm_seconds = 5;
	private const float modem_status_h = 20f;
	private const float modem_gap = 4f;
	private const float modem_row_h = 28f;
	private const double modem_busy_limit = 90d;
	private bool modem_startup_checked;
	private const double modem_startup_wait = 3d;
	private bool modem_was_live;
	private const double modem_drop_grace = 3d;
	private bool layout_ai_button;
	private bool layout_qsy_reminder;
	private bool layout_slot_row;
	private const float slot_row_px = 22f;
	private bool slot_dragging;
	private float slot_scale_left;
	private float slot_scale_spacing;
	private const double slot_drag_send_gap = 0.15;
	private bool connect_row_on;
	private Rectangle connect_input_box;
	private Rectangle connect_chevron;
	private Rectangle connect_button;
	private bool ping_menu_shown;
	private bool ping_seen;
	private int connect_text_w;
	private bool beacon_log_shown;
	private float beacon_log_open;
	private bool beacon_log_hover;
	private DateTime beacon_log_hover_since;
	private const double beacon_log_delay = 0.25;
	private bool beacon_log_saw_tx;
	private const int beacon_log_count = 10;
	private const int beacon_log_hours = 48;
	private float beacon_log_w_when;
	private float beacon_log_w_band;
	private float beacon_log_w_freq;
	private float beacon_log_w_age;
	private float beacon_log_w_header;
	private float beacon_log_w_utc;
	private float beacon_log_w_empty;
	private bool pan_active;
	private Point pan_from;
	private Point pan_to;
	private DateTime pan_start;
	private const double pan_seconds = 0.7;
	private bool fit_active;
	private DateTime fit_start;
	private const double fit_seconds = 0.9;
	private float fit_zoom_from;
	private float fit_zoom_to;
	private double fit_fx_from;
	private double fit_fy_from;
	private double fit_fx_to;
	private double fit_fy_to;
	private int strips_right;
	private Timer shake_timer;
	private bool shake_window;
	private Point shake_origin;
	/// <summary>
	/// Win32 ShowWindow command that restores a minimized or maximized window to its normal size
	/// and position.
	/// </summary>
	private const int SW_RESTORE = 9;
	private float time_value_w;
	private int time_value_dpi;
	private const int icon_kinds = 6;
	private const int badge_kind = 5;
	private float paint_dpi;
	private HashSet<string> emoji_files;
	private System.IO.Compression.ZipArchive emoji_zip;
	private StringFormat rich_format;
	private float emcomm_anim;
	private const float emcomm_anim_seconds = 0.45f;
	private const int checkin_listen_minutes = 10;
	private bool checkin_panel_shown;
	private const int checkin_rows_max = 8;
	private const int pf_listen_minutes = 5;
	private bool pf_panel_shown;
	private const int pf_rows_max = 8;
	private VarAC.map_data menu_station_entry;
	private ToolStripMenuItem station_path_item;
	private ToolStripMenuItem station_bcast_item;
	private const double snr_spark_minutes = 10d;
	private const int log_start_field = 8;
	private const int log_end_field = 9;
	private int log_min_inner_w;
	private int log_label_h;
	private int log_state_h;
	private int log_measured_dpi;
	/// <summary>
	/// The quoted separators are literal, so the result always uses '-' and ':' whatever the
	/// current culture's date and time separators are.
	/// </summary>
	private const string log_time_format = "yyyy'-'MM'-'dd HH':'mm':'ss";
	private bool log_shown;
	private bool log_loading;
	private bool log_sending;
	private bool log_problem;
	private bool log_waiting;
	private const double log_auto_close_seconds = 20d;
	private bool log_auto_wanted;
	private const int log_power_field = 5;
	private bool app_menu_shown;
	private bool logo_hover;
	private float app_menu_open;
	private float app_menu_sub_open;
	private const double menu_anim_seconds = 0.16;
	private bool canned_shown;
	private bool canned_slash;
	private bool canned_slash_dismissed;
	private int canned_selected;
	private float canned_cat_open;
	private float canned_side_scroll;
	private float canned_scroll;
	private bool services_shown;
	private bool cluster_shown;
	private bool cluster_read_running;
	private Form60 cluster_view_form;
	private const string cluster_menu_item = "map_cluster_view";
	private const int cluster_db_grace = 30;
	private const int cluster_pill_max_dots = 10;
	private bool gps_shown;
	private bool clock_local;
	private System.ComponentModel.IContainer components;
	private PictureBox map;
	private ComboBox combobox_map_selector;
	private ComboBox combobox_map_hours;
	private CheckBox checkbox_beacons;
	private CheckBox checkbox_cq;
	private CheckBox checkbox_qso;
	private CheckBox checkbox_broadcast;
	private Label label_loading;
	private ComboBox combobox_map_lines;
	private Label label_map_type;
	private Label label_map_timeframe;
	private Label label_map_lines;
	private Label label_band;
	private ComboBox combobox_band;
	private Label label_locator_disclaimer;
	private Label label_beacon_color;
	private Label label_cq_color;
	private Label label_broadcast_color;
	private Label label_qso_color;
	private CheckBox checkbox_alerts;
	private Label label_instance;
	private ComboBox combobox_instance;
	private CheckBox checkbox_emcomm;
	private CheckBox checkbox_top;
	private CheckBox checkbox_callsigns;

	/// <summary>
	/// CharSet.Unicode with the W entry point marshals lparam as a pointer to a UTF-16 string, for
	/// window messages that take text.
	/// </summary>
	[DllImport("user32.dll", EntryPoint = "SendMessageW", CharSet = CharSet.Unicode)]
	private static extern IntPtr send_message_text(IntPtr hwnd, int msg, IntPtr wparam, string lparam);

	[DllImport("user32.dll", EntryPoint = "ShowWindow")]
	private static extern bool ShowWindow(IntPtr hwnd, int command);

		// Names for the controls a screen reader reaches, and a repaint of the map
		// whenever it gains or loses focus

		private void acc_setup()
		{
			// When accessibility is off, nothing is named and no focus handlers are attached, so
			// the map keeps its plain behaviour.
			if (!acc_enabled) return;

			// The owner link is set even outside dashboard mode. The as-cast yields null when the
			// map is a plain PictureBox, and then it is skipped.
			map_canvas canvas = map as map_canvas;
			if (canvas != null) canvas.owner = this;

			if (!dashboard_mode) return;

			tb_connect.AccessibleName = map_text("acc_callsign_to_connect", "Callsign to connect");
			tb_chat_input.set_accessible_name(map_text("acc_message", "Message"));
			tb_bcast_input.set_accessible_name(map_text("acc_broadcast_message", "Broadcast message"));

			// log_boxes and log_field_labels are read by the same index, so the label array must
			// be at least as long as the box array. Null slots are left unnamed.
			for (int i = 0; i < log_boxes.Length; i++)
			{
				if (log_boxes[i] != null) log_boxes[i].AccessibleName = log_field_labels[i];
			}

			connect_combo.AccessibleName = map_text("acc_recent_callsigns", "Recent callsigns");
			qsy_combo.AccessibleName = map_text("acc_change_frequency", "Change frequency");
			canned_combo.AccessibleName = map_text("canned_title", "Canned messages");
			profile_combo.AccessibleName = map_text("settings_profile", "Profile");
			log_band_combo.AccessibleName = map_text("log_band", "Band");
			log_sent_combo.AccessibleName = map_text("log_signal_sent", "Signal sent");
			log_rcvd_combo.AccessibleName = map_text("log_signal_received", "Signal received");
			combobox_map_selector.AccessibleName = map_text("acc_map_type", "Map type");
			combobox_map_hours.AccessibleName = map_text("acc_time_frame", "Time frame");
			combobox_map_lines.AccessibleName = map_text("label_map_lines", "Lines");
			combobox_band.AccessibleName = map_text("label_band", "Band");
			combobox_instance.AccessibleName = map_text("label_instance", "Instance");

			// These lambdas are added on every call, so acc_setup should run once per form, or
			// each focus change repaints more than once.
			map.GotFocus += (s, e) => map.Invalidate();
			map.LostFocus += (s, e) => map.Invalidate();
		}

		/// <summary>
		/// True only when accessibility is enabled and the form is in dashboard mode. Outside
		/// dashboard mode the model is empty anyway.
		/// </summary>
		internal bool acc_active()
		{
			if (!acc_enabled) return false;

			return dashboard_mode;
		}

		private void acc_tick()
		{
			if (!acc_enabled) return;

			if (!dashboard_mode) return;
			// acc_reannounce_at acts as a one-shot deadline. Until it is reached, each tick
			// returns without work.
			if (DateTime.UtcNow < acc_reannounce_at) return;

			// Setting the deadline to MaxValue disarms it, so the refresh below runs once per
			// scheduled deadline, not on every later tick.
			acc_reannounce_at = DateTime.MaxValue;
			// Dropping the cache makes the next acc_items call rebuild from the current layout and
			// values instead of returning stale names or states.
			acc_cache = null;

			int old = acc_focused_index();

			map_canvas canvas = map as map_canvas;
			// The canvas is notified only when some item is focused (index 0 or more) and the map
			// really is a map_canvas.
			if (canvas != null && old >= 0) canvas.notify_change(old);
		}

		// The controls, the rows, and then the items of an open list

		internal List<acc_item> acc_items()
		{
			// The cached list instance itself is returned, so repeated calls between refreshes see
			// the same order and indexes.
			if (acc_cache != null) return acc_cache;

			List<acc_item> result = new List<acc_item>();

			// Outside dashboard mode an empty list is cached, and every later call returns it
			// until the cache is cleared.
			if (dashboard_mode)
			{
				acc_add_controls(result);
				acc_add_rows(result);
				acc_add_open_list(result);

				// Top to bottom, then left to right, from the geometry itself rather
				// than the order the controls are added in
				int bucket = (int)(14 * ui_k());
				// Guards the integer division below: a scale under 1/14 would otherwise make the
				// band 0.
				if (bucket < 1) bucket = 1;

				// Region comes first, so items inside an open panel (-1) come before everything
				// else and the status line (6) comes last. Number breaks ties between items at the
				// same row and X.
				result = result.OrderBy(it => it.region)
					.ThenBy(it => it.place.Y / bucket)
					.ThenBy(it => it.place.X)
					.ThenBy(it => it.number)
					.ToList();
			}

			acc_cache = result;
			return result;
		}

		/// <summary>
		/// place starts as a copy of rect, and the region is worked out once from the rectangle's
		/// centre at creation time.
		/// </summary>
		private acc_item acc_new(string id, string kind, string name, Rectangle rect)
		{
			acc_item item = new acc_item();
			item.id = id;
			item.kind = kind;
			item.name = name;
			item.rect = rect;
			item.place = rect;
			item.region = acc_region(rect);
			return item;
		}

		// -1 inside an open panel, 6 for the status line, 5 for the broadcasts,
		// 4, 3 and 2 for the rail's chat, activity and the rest of it, 1 for the
		// map panel, and 0 for everything else

		private int acc_region(Rectangle r)
		{
			Point c = new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
			// Open panels are tested first, so a panel drawn over the rail or the map claims the
			// items under it.
			if (acc_in_open_panel(c)) return -1;

			if (status_rect.Contains(c)) return 6;
			if (bcast_rect.Contains(c)) return 5;

			// The chat and activity blocks lie inside the rail. Any other point in the rail, such
			// as its action rows, falls through to 2.
			if (rail_rect.Contains(c))
			{
				if (chat_block.Contains(c)) return 4;
				if (activity_block.Contains(c)) return 3;
				return 2;
			}

			if (panel_rect.Contains(c)) return 1;
			return 0;
		}

		private bool acc_in_open_panel(Point c)
		{
			// Each panel's rectangle counts only while its shown flag is set, so a closed panel's
			// leftover rectangle never captures items.
			if (services_shown && services_rect.Contains(c)) return true;
			if (cluster_shown && cluster_rect.Contains(c)) return true;
			if (gps_shown && gps_rect.Contains(c)) return true;
			if (tune_shown && tune_rect.Contains(c)) return true;
			if (notif_shown && notif_rect.Contains(c)) return true;
			// The app menu covers two areas, the main menu and its submenu, and either one counts
			// as open.
			if (app_menu_shown)
			{
				if (app_menu_rect.Contains(c)) return true;
				if (app_menu_sub_rect.Contains(c)) return true;
			}
			if (vmail_panel_shown && vmail_panel_rect.Contains(c)) return true;
			if (log_shown && log_rect.Contains(c)) return true;
			if (checkin_panel_shown && checkin_panel_rect.Contains(c)) return true;
			if (pf_panel_shown && pf_panel_rect.Contains(c)) return true;
			return false;
		}

		private void acc_add_controls(List<acc_item> items)
		{
			// An empty rectangle means the control was not laid out this frame, so it is left out
			// of the model rather than given a zero-size place.
			if (!freq_click_rect.IsEmpty)
			{
				acc_item item = acc_new("freq", "freq", map_text("acc_frequency", "Frequency"), freq_click_rect);
				// The value reads as the frequency text, a space and the band name. When the
				// channel is not free, ", busy" is appended.
				item.value = VarAC.convert_freq_long_to_string(VarAC.current_freq) + " " + VarAC.convert_freq_to_band(VarAC.current_freq, 1);
				if (!VarAC.freq_not_busy) item.value = item.value + ", " + map_text("acc_busy", "busy");
				item.role = AccessibleRole.ButtonDropDown;
				item.action_name = map_text("acc_action_open", "Open");
				item.help = map_text("acc_frequency_help", "Opens the list of frequencies");
				items.Add(item);
			}

			if (!acc_status_rect.IsEmpty)
			{
				acc_item item = acc_new("status", "status", acc_status_text(), acc_status_rect);
				item.role = AccessibleRole.StaticText;
				// Static text has no default action, so its action name is left empty.
				item.action_name = "";
				items.Add(item);
			}

			if (!logo_rect.IsEmpty)
			{
				acc_item item = acc_new("logo", "logo", map_text("tooltip_menu", "Menu"), logo_rect);
				item.role = AccessibleRole.ButtonMenu;
				item.action_name = map_text("acc_action_open", "Open");
				items.Add(item);
			}

			foreach (KeyValuePair<string, Rectangle> act in action_buttons)
			{
				// BeaconLog is skipped here even when it has a rectangle, so it never becomes an
				// action item of its own.
				if (act.Key == "BeaconLog") continue;

				if (!act.Value.IsEmpty) items.Add(acc_action_item(act.Key, act.Value));
			}

			foreach (KeyValuePair<string, Rectangle> tile in tile_buttons)
			{
				if (!tile.Value.IsEmpty) items.Add(acc_tile_item(tile.Key, tile.Value));
			}

			foreach (KeyValuePair<Rectangle, ComboBox> hit in legend_pill_hits)
			{
				ComboBox pill = hit.Value;
				string n = pill.AccessibleName;
				if (string.IsNullOrEmpty(n)) n = map_text("acc_list", "List");

				// The id uses the ComboBox's hash code, which for a control stays the same for
				// that object's lifetime, so the same pill keeps the same id across rebuilds.
				acc_item item = acc_new("pill:" + pill.GetHashCode().ToString(), "pill", n, hit.Key);
				item.data = pill;
				// The connect pill gets no value. Other pills take the box text, replaced by
				// pick_item_text's formatting when an item is selected.
				if (pill != connect_combo)
				{
					item.value = pill.Text;
					if (pill.SelectedItem != null) item.value = pick_item_text(pill, pill.SelectedItem);
				}
				item.role = AccessibleRole.ComboBox;
				item.action_name = map_text("acc_action_open", "Open");
				items.Add(item);
			}

			foreach (KeyValuePair<Rectangle, CheckBox> hit in legend_check_hits)
			{
				CheckBox box = hit.Value;

				// The check item's name is the box's own visible text, and its Checked state
				// follows box.Checked at build time.
				acc_item item = acc_new("check:" + box.GetHashCode().ToString(), "check", box.Text, hit.Key);
				item.data = box;
				item.role = AccessibleRole.CheckButton;
				item.action_name = map_text("acc_action_toggle", "Toggle");
				if (box.Checked) item.states = AccessibleStates.Checked;
				items.Add(item);
			}

			foreach (KeyValuePair<Rectangle, string> hit in link_setting_hits)
			{
				items.Add(acc_setting_item(hit.Value, hit.Key));
			}

			if (!settings_button_rect.IsEmpty)
			{
				// The centre of the settings button is tested with settings_button_at, so the
				// button is listed only when it is actually hit at that point, not merely laid
				// out.
				Point line = new Point(settings_button_rect.X + settings_button_rect.Width / 2, settings_button_rect.Y + settings_button_rect.Height / 2);
				if (settings_button_at(line))
				{
					acc_item item = acc_new("all_settings", "all_settings", map_text("settings_all_settings", "All settings"), settings_button_rect);
					item.help = map_text("tooltip_all_settings", "Open the full settings window");
					items.Add(item);
				}
			}

			// The text boxes are appended last here, but the sort in acc_items places them by
			// their geometry like every other item.
			acc_add_box(items, tb_connect);
			acc_add_box(items, tb_chat_input);
			acc_add_box(items, tb_bcast_input);
		}

		/// <summary>
		/// Every action gets its name and help from its key. Only the five keys below get a
		/// check-button role, a Toggle action and a Checked state. Any other key keeps the acc_item
		/// defaults for role and action.
		/// </summary>
		private acc_item acc_action_item(string key, Rectangle rect)
		{
			acc_item item = acc_new("action:" + key, "action", acc_action_name(key), rect);
			item.key = key;
			item.help = acc_action_help(key);

			// Beacon and Schedule take their value from the toggle's sub text. The lit flag
			// decides Checked, so the reader hears both the on/off state and the detail line.
			if (key == "Beacon")
			{
				toggle_state s = beacon_state();
				item.role = AccessibleRole.CheckButton;
				item.action_name = map_text("acc_action_toggle", "Toggle");
				item.value = s.sub;
				if (s.lit) item.states = AccessibleStates.Checked;
			}

			if (key == "Schedule")
			{
				toggle_state s = schedule_state();
				item.role = AccessibleRole.CheckButton;
				item.action_name = map_text("acc_action_toggle", "Toggle");
				item.value = s.sub;
				if (s.lit) item.states = AccessibleStates.Checked;
			}

			if (key == "Mute")
			{
				item.role = AccessibleRole.CheckButton;
				item.action_name = map_text("acc_action_toggle", "Toggle");
				if (VarAC.mute_all_sounds) item.states = AccessibleStates.Checked;
			}

			// Checked here reflects VarAC.disable_ptt, so a checked PTT item means that flag is
			// set.
			if (key == "PTT")
			{
				item.role = AccessibleRole.CheckButton;
				item.action_name = map_text("acc_action_toggle", "Toggle");
				if (VarAC.disable_ptt) item.states = AccessibleStates.Checked;
			}

			if (key == "EmComm")
			{
				item.role = AccessibleRole.CheckButton;
				item.action_name = map_text("acc_action_toggle", "Toggle");
				if (emcomm_mode()) item.states = AccessibleStates.Checked;
			}

			return item;
		}
}
