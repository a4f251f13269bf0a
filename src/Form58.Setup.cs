/*
 * Builds the map window's state and wiring. The fields hold hit-test rectangles, hover flags,
 * animation clocks, caches and panel state that the painting and mouse code share. The constructor
 * moves the designer's labels, checkboxes and combo boxes onto the map surface and creates the
 * extra checkboxes. It also uses hidden grids only to host the station, chat and broadcast context
 * menus, restores the cluster instance choice from the ini file, and packs the legend controls.
 * Dashboard-only parts (chat and broadcast inputs, connect box, log menu) are added only when the
 * product name is not "VarAC". The constructor ends by starting one WinForms timer whose tick
 * steps every animation in a fixed order and repaints the map.
 */
using Microsoft.Win32;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;



namespace VarAC
{
    public partial class Form58 : Form
    {
        /// <summary>
        /// Empty strings and Rectangle.Empty here mean that no id or place has been recorded yet.
        /// </summary>
        private string acc_focus_id = "", acc_return_id = "";
        private Rectangle acc_focus_place = Rectangle.Empty;
        private Dictionary<string, string> acc_list_row = new Dictionary<string, string>();
        private string acc_status_line = "";
        private Rectangle acc_status_rect = Rectangle.Empty;
        /// <summary>
        /// Starts at DateTime.MaxValue, the latest possible time, so no moment compares as having
        /// reached it until a real time is stored.
        /// </summary>
        private DateTime acc_reannounce_at = DateTime.MaxValue;

        private string vector_style = "";
        /// <summary>
        /// Starts at -1, so it differs from any version number that is zero or greater.
        /// </summary>
        private int bg_vector_version = -1;
        private string tip_text = "";
        /// <summary>
        /// Both tip clocks start at DateTime.MinValue, so any elapsed-time test against them sees a
        /// very long gap until they are first set.
        /// </summary>
        private DateTime tip_since = DateTime.MinValue;
        private DateTime tip_last_visible = DateTime.MinValue;
        private Rectangle tip_strip_card = Rectangle.Empty;
        private float zoomLevel = 1f;
        private Point offset = new Point(0, 0);
        /// <summary>
        /// Starts at the current time rather than MinValue, so the first timer tick measures a tiny
        /// delta instead of centuries; the tick also caps that delta at 0.2 s.
        /// </summary>
        private DateTime dash_last = DateTime.UtcNow;
        /// <summary>
        /// This grid is never shown (Visible = false); the constructor adds beacon columns and
        /// attaches a context menu, so it exists to host the station menu. AllowUserToAddRows =
        /// false keeps the grid free of the blank new-row entry.
        /// </summary>
        private DataGridView menu_dg = new DataGridView { Name = "datagridview_last_heard_beacons", Visible = false, AllowUserToAddRows = false };
        /// <summary>
        /// Hidden host for the chat line context menu; the constructor gives it columns and a menu
        /// only in dashboard mode.
        /// </summary>
        private DataGridView chat_menu_dg = new DataGridView { Name = "datagridview_data_stream_log", Visible = false, AllowUserToAddRows = false };
        /// <summary>
        /// Hidden host for the broadcast context menu; set up only in dashboard mode, like the chat
        /// grid.
        /// </summary>
        private DataGridView bcast_menu_dg = new DataGridView { Name = "datagridview_broadcasts", Visible = false, AllowUserToAddRows = false };
        /// <summary>
        /// Each pair links a drawn rectangle to the item painted inside it, so a mouse point can be
        /// matched to a chat line, broadcast or station group.
        /// </summary>
        private List<KeyValuePair<Rectangle, map_chat_line>> chat_line_hits = new List<KeyValuePair<Rectangle, map_chat_line>>();
        private List<KeyValuePair<Rectangle, map_broadcast>> bcast_row_hits = new List<KeyValuePair<Rectangle, map_broadcast>>();
        private List<KeyValuePair<RectangleF, IGrouping<string, map_data>>> labels = new List<KeyValuePair<RectangleF, IGrouping<string, map_data>>>();
        /// <summary>
        /// Debug timing: a stopwatch, per-part millisecond totals keyed by name, and the start of
        /// the current one-second window.
        /// </summary>
        private Stopwatch debug_part_watch = new Stopwatch();
        private Dictionary<string, double> debug_part_ms = new Dictionary<string, double>();
        private DateTime debug_second_start = DateTime.MinValue;
        private float controls_zoom = 1f;
        private List<ContextMenuStrip> styled_menus = new List<ContextMenuStrip>();
        private Point legend_base_origin = Point.Empty;
        private Rectangle zoom_row_rect = Rectangle.Empty;
        private RectangleF zoom_track = RectangleF.Empty;
        /// <summary>
        /// The zoom slider position starts at 2 and its glide target starts at -1.
        /// </summary>
        private double zoom_pos = 2;
        private double zoom_glide_to = -1;
        private DateTime zoom_last_step = DateTime.MinValue;
        private DateTime zoom_held_until = DateTime.MinValue;
        private Rectangle zoom_frozen_row = Rectangle.Empty;
        private float zoom_frozen_k = 1f;
        /// <summary>
        /// Fixed at construction: true whenever VarAC.software_name is anything other than "VarAC".
        /// Every dashboard-only branch in the constructor reads this flag.
        /// </summary>
        private bool dashboard_mode = VarAC.software_name != "VarAC";
        /// <summary>
        /// Starts true and is set back to true by the map.Invalidated handler that the constructor
        /// wires, so any repaint request marks the frame as needing redraw.
        /// </summary>
        private bool frame_dirty = true;
        private List<KeyValuePair<Rectangle, string>> rail_rows = new List<KeyValuePair<Rectangle, string>>();
        private List<KeyValuePair<Rectangle, map_data>> rail_row_entries = new List<KeyValuePair<Rectangle, map_data>>();
        private List<KeyValuePair<Rectangle, map_data>> activity_badge_hits = new List<KeyValuePair<Rectangle, map_data>>();
        private string rail_selected_callsign = "";
        /// <summary>
        /// Opened on VarAC.varac_ini_file when the form is created; the constructor reads
        /// MapInstance and MapInstanceName from its OTHER section.
        /// </summary>
        private IniFile MyIni = new IniFile(VarAC.varac_ini_file);
        private DateTime last_refresh = DateTime.MinValue;
        /// <summary>
        /// Keyed by string with a DateTime per entry; each entry is a timestamp stored against that
        /// key.
        /// </summary>
        private Dictionary<string, DateTime> ripples = new Dictionary<string, DateTime>();
        private string bg_vector_style = "";
        private Dictionary<string, List<map_alert>> alerts = new Dictionary<string, List<map_alert>>();
        private Rectangle time_chip_rect = Rectangle.Empty;
        private Rectangle time_panel_rect = Rectangle.Empty;
        private DateTime time_left_since = DateTime.MinValue;
        private DateTime time_panel_last_step = DateTime.MinValue;
        private RectangleF time_track = RectangleF.Empty;
        private double time_pos = -1;
        private double time_glide_to = -1;
        private DateTime time_last_step = DateTime.MinValue;
        /// <summary>
        /// Lock object shared by code that must not run alongside itself; it guards nothing by
        /// itself.
        /// </summary>
        private object time_preload_lock = new object();
        /// <summary>
        /// Per-key fade amount, paired with the group drawn for that key in station_fade_group.
        /// </summary>
        private Dictionary<string, float> station_fade = new Dictionary<string, float>();
        private Dictionary<string, IGrouping<string, map_data>> station_fade_group = new Dictionary<string, IGrouping<string, map_data>>();
        private DateTime fade_last_step = DateTime.MinValue;
        private List<map_chat_line> chat_lines = new List<map_chat_line>();
        private map_input_box tb_chat_input = new map_input_box();
        private Dictionary<string, bool> relay_from = new Dictionary<string, bool>();
        private DateTime relay_last_poll = DateTime.MinValue;
        private Dictionary<string, map_held_vmail> held_for = new Dictionary<string, map_held_vmail>();
        private Dictionary<string, DateTime> held_notified = new Dictionary<string, DateTime>();
        private DateTime notice_connect_for = DateTime.MinValue;
        private Rectangle notice_connect_rect = Rectangle.Empty;
        private Dictionary<string, int> icon_w_cache = new Dictionary<string, int>();
        private List<freq_menu_row> freq_menu_rows = new List<freq_menu_row>();
        private List<KeyValuePair<Rectangle, int>> freq_menu_hits = new List<KeyValuePair<Rectangle, int>>();
        private int freq_menu_hover = -1;
        private int chat_input_lines = 1;
        private DateTime receiving_since = DateTime.MinValue;
        /// <summary>
        /// Queue of text waiting to be sent, taken out in first-in first-out order.
        /// </summary>
        private Queue<string> chat_outbox = new Queue<string>();
        private string chat_qso_guid = "";
        private DateTime chat_cleared_since = DateTime.MinValue;
        private DateTime chat_last_poll = DateTime.MinValue;
        private int chat_last_version = -1;
        private List<KeyValuePair<Rectangle, map_chat_line>> chat_hearts = new List<KeyValuePair<Rectangle, map_chat_line>>();
        private Dictionary<string, map_chat_line> chat_reply_icons = new Dictionary<string, map_chat_line>();
        private Dictionary<string, string> queue_item_keys = new Dictionary<string, string>();
        /// <summary>
        /// Unlike queue_item_keys, which maps strings to strings, this one maps each string to a
        /// byte array.
        /// </summary>
        private Dictionary<string, byte[]> bcast_item_keys = new Dictionary<string, byte[]>();
        private string reply_target_qso = "";
        private Rectangle reply_bar_rect = Rectangle.Empty;
        private Rectangle reply_bar_close = Rectangle.Empty;
        private RectangleF heart_ink = RectangleF.Empty;
        private RectangleF liked_ink = RectangleF.Empty;
        private string chat_view_callsign = "";
        private List<map_chat_line> chat_view_lines = new List<map_chat_line>();
        private List<map_chat_line> chat_live_lines = new List<map_chat_line>();
        private DateTime chat_view_since = DateTime.MinValue;
        private Rectangle chat_live_bar = Rectangle.Empty;
        private string row_click_call = "";
        private DateTime row_click_time = DateTime.MinValue;
        private Stopwatch chat_intro_clock = new Stopwatch();
        private List<KeyValuePair<Rectangle, string>> chat_image_hits = new List<KeyValuePair<Rectangle, string>>();
        private Dictionary<string, Image> chat_images = new Dictionary<string, Image>();
        private map_input_box tb_bcast_input = new map_input_box();
        private Rectangle chat_clear_button = Rectangle.Empty;
        private Rectangle bcast_clear_button = Rectangle.Empty;
        private string cleared_text = "";
        private DateTime cleared_until = DateTime.MinValue;
        private Rectangle undo_pill_rect = Rectangle.Empty;
        private HashSet<string> activity_cols = new HashSet<string>();
        /// <summary>
        /// The activity list's time display mode starts as "DELTA".
        /// </summary>
        private string activity_time_mode = "DELTA";
        private Rectangle activity_gear_rect = Rectangle.Empty;
        private Rectangle activity_menu_rect = Rectangle.Empty;
        private List<KeyValuePair<Rectangle, string>> activity_menu_hits = new List<KeyValuePair<Rectangle, string>>();
        private DateTime bcast_last_time = DateTime.MinValue;
        private int bcast_last_instance = -1;
        private string instance_pick_name = "";
        private List<map_instance> cluster_instances = new List<map_instance>();
        private DateTime instance_last_read = DateTime.MinValue;
        private DateTime bcast_last_poll = DateTime.MinValue;
        private List<map_broadcast> bcast_lines = new List<map_broadcast>();
        private Rectangle logs_rect = Rectangle.Empty;
        private Rectangle logs_more_rect = Rectangle.Empty;
        private float logs_open = 1f;
        private List<string> logs_app_lines = new List<string>();
        private List<string> logs_modem_lines = new List<string>();
        private int logs_app_seen = -1;
        private int logs_modem_seen = -1;
        private List<logs_row_hit> logs_row_hits = new List<logs_row_hit>();
        private CheckBox checkbox_live_logs = new CheckBox();
        private CheckBox checkbox_show_dashboard = new CheckBox();
        private Dictionary<string, translation> translations = new Dictionary<string, translation>();
        private List<KeyValuePair<Rectangle, string>> translate_hits = new List<KeyValuePair<Rectangle, string>>();
        private string translate_hover = "";
        /// <summary>
        /// One minimised flag and one open fraction for each of four sections; every open fraction
        /// starts at 1.
        /// </summary>
        private bool[] section_min = new bool[4];
        private float[] section_open = new float[] { 1f, 1f, 1f, 1f };
        private Rectangle other_title_rect = Rectangle.Empty;
        private List<Control> legend_controls = new List<Control>();
        private List<ComboBox> legend_combos = new List<ComboBox>();
        private List<KeyValuePair<Rectangle, ComboBox>> legend_pill_hits = new List<KeyValuePair<Rectangle, ComboBox>>();
        private List<KeyValuePair<Rectangle, CheckBox>> legend_check_hits = new List<KeyValuePair<Rectangle, CheckBox>>();
        private RectangleF pick_bar_lane = RectangleF.Empty;
        private RectangleF pick_bar_thumb = RectangleF.Empty;
        private List<KeyValuePair<Rectangle, int>> pick_hits = new List<KeyValuePair<Rectangle, int>>();
        private int pick_hover = -1;
        private string previewed_map_type = "";
        private List<link_setting> link_settings = new List<link_setting>();
        private DateTime link_settings_read = DateTime.MinValue;
        private Rectangle link_section_rect = Rectangle.Empty;
        private List<KeyValuePair<Rectangle, string>> link_setting_hits = new List<KeyValuePair<Rectangle, string>>();
        private string link_setting_hover = "";
        private Rectangle settings_button_rect = Rectangle.Empty;
        private Rectangle logo_rect = Rectangle.Empty;
        private float legend_open = 1f;
        private float activity_open = 1f;
        private float chat_open = 1f;
        private float bcast_open = 1f;
        private DateTime tiles_last_step = DateTime.MinValue;
        private Dictionary<string, Rectangle> tile_buttons = new Dictionary<string, Rectangle>();
        private Rectangle chat_place_button = Rectangle.Empty;
        private Rectangle bcast_place_button = Rectangle.Empty;
        private string tile_drag = "";
        private Point tile_drag_start = Point.Empty;
        private Point tile_drag_at = Point.Empty;
        private float rail_open = 1f;
        private DateTime rail_collapsed_since = DateTime.MinValue;
        private string resizing = "";
        private DateTime activity_cleared_since = DateTime.MinValue;
        private Dictionary<string, bool> new_station_known = new Dictionary<string, bool>();
        private List<string> new_station_queue = new List<string>();
        private string drag_list = "";
        private Point drag_start = Point.Empty;
        private DateTime drag_last_time = DateTime.MinValue;
        private DateTime list_glide_last = DateTime.MinValue;
        private scroll_bar sb_activity = new scroll_bar();
        private scroll_bar sb_chat = new scroll_bar();
        private scroll_bar sb_bcast = new scroll_bar();
        private scroll_bar sb_logs_app = new scroll_bar();
        private scroll_bar sb_logs_modem = new scroll_bar();
        private string scroll_dragging = "";
        private DateTime bars_last_step = DateTime.MinValue;
        private Dictionary<string, SizeF> chat_measure_cache = new Dictionary<string, SizeF>();
        private List<map_chat_line> chat_history = new List<map_chat_line>();
        private string chat_history_qso = "";
        private string chat_newest_key = "";
        private Dictionary<string, Rectangle> action_buttons = new Dictionary<string, Rectangle>();
        private string action_hover = "";
        private string action_pressed = "";
        private string disconnecting_call = "";
        private DateTime pactor_tx_since = DateTime.MinValue;
        private TextBox tb_connect = new TextBox();
        private ComboBox connect_combo = new ComboBox();
        private ComboBox qsy_combo = new ComboBox();
        private ComboBox log_band_combo = new ComboBox();
        private ComboBox log_sent_combo = new ComboBox();
        private ComboBox log_rcvd_combo = new ComboBox();
        private ComboBox canned_combo = new ComboBox();
        private ComboBox profile_combo = new ComboBox();
        private List<string> profile_list_files = new List<string>();
        private Rectangle canned_button = Rectangle.Empty;
        private Rectangle emoji_button = Rectangle.Empty;
        private Rectangle emoji_panel_rect = Rectangle.Empty;
        private int emoji_tab = 1;
        private List<KeyValuePair<Rectangle, string>> emoji_cell_hits = new List<KeyValuePair<Rectangle, string>>();
        private List<KeyValuePair<Rectangle, int>> emoji_tab_hits = new List<KeyValuePair<Rectangle, int>>();
        private string emoji_hover = "";
        private List<string> emoji_recent = new List<string>();
        private DateTime map_notice_dismissed = DateTime.MinValue;
        private Rectangle map_notice_rect = Rectangle.Empty;
        private List<KeyValuePair<RectangleF, string>> vmail_bubble_hits = new List<KeyValuePair<RectangleF, string>>();
        private bool layout_enter_to_send = true;
        private Rectangle chat_send_button = Rectangle.Empty;
        private Rectangle bcast_send_button = Rectangle.Empty;
        private List<map_notification> notif_list = new List<map_notification>();
        private int notif_last_version = -1;
        private DateTime notif_last_poll = DateTime.MinValue;
        private Rectangle notif_rect = Rectangle.Empty;
        private Rectangle notif_bell_rect = Rectangle.Empty;
        private DateTime notif_click_guard_until = DateTime.MinValue;
        private Rectangle vmail_panel_rect = Rectangle.Empty;
        private Rectangle vmail_pill_rect = Rectangle.Empty;
        private Rectangle tune_rect = Rectangle.Empty;
        private Rectangle modem_chip_rect = Rectangle.Empty;
        private RectangleF tune_track = RectangleF.Empty;
        /// <summary>
        /// int.MinValue means no tune level has been sent yet, so any real level compares as
        /// different.
        /// </summary>
        private int tune_sent_level = int.MinValue;
        private DateTime tune_last_sent = DateTime.MinValue;
        private DateTime tune_busy_confirm_until = DateTime.MinValue;
        private DateTime modem_connect_sent = DateTime.MinValue;
        private DateTime modem_disconnect_sent = DateTime.MinValue;
        private DateTime modem_disconnect_asked = DateTime.MinValue;
        private DateTime modem_disconnect_confirm_until = DateTime.MinValue;
        private DateTime map_started = DateTime.MinValue;
        private DateTime modem_down_since = DateTime.MinValue;
        private DateTime console_disconnect_pending_seen = DateTime.MinValue;
        private Rectangle ai_button = Rectangle.Empty;
        private Rectangle link_time_rect = Rectangle.Empty;
        private Rectangle link_lock_rect = Rectangle.Empty;
        private Rectangle slot_row_rect = Rectangle.Empty;
        private List<KeyValuePair<string, Rectangle>> slot_row_hits = new List<KeyValuePair<string, Rectangle>>();
        private int slot_sent_pos = -1;
        private DateTime slot_sent_time = DateTime.MinValue;
        private double slot_view_pos = -1;
        private int slot_glide_to = -1;
        private DateTime slot_view_last_step = DateTime.MinValue;
        private int slot_drag_pending = -1;
        /// <summary>
        /// Takes a snapshot of VarAC.ai_reply_mode when the form is built; later code can compare
        /// against it to notice a change.
        /// </summary>
        private bool ai_mode_seen = VarAC.ai_reply_mode;
        private Rectangle callout_button = Rectangle.Empty;
        private Rectangle write_vmail_button = Rectangle.Empty;
        private Rectangle path_finder_button = Rectangle.Empty;
        private Rectangle connect_split = Rectangle.Empty;
        private Rectangle ping_menu_rect = Rectangle.Empty;
        private string ping_watch_call = "";
        private DateTime ping_started = DateTime.MinValue;
        private Rectangle beacon_log_rect = Rectangle.Empty;
        private RectangleF beacon_chip_rect = RectangleF.Empty;
        private List<beacon_log_row> beacon_log_rows = new List<beacon_log_row>();
        private string fit_done_for = "";
        /// <summary>
        /// Default display names for the four activity types; the constructor replaces all four
        /// with map_text results.
        /// </summary>
        private Dictionary<string, string> type_label = new Dictionary<string, string>
        {
            { "Beacon", "Beacon" }, { "CQ", "Call-out" }, { "Broadcast", "Broadcast" }, { "QSO", "Link" }
        };
        private CheckBox checkbox_internet = new CheckBox();
        private CheckBox checkbox_map_fill = new CheckBox();
        private Rectangle map_view_last = Rectangle.Empty;
        private Rectangle bg_view = Rectangle.Empty;
        private CheckBox checkbox_emcomm_only = new CheckBox();
        private CheckBox checkbox_vmail_in = new CheckBox();
        private CheckBox checkbox_vmail_out = new CheckBox();
        private Rectangle live_box_rect = Rectangle.Empty;
        private Dictionary<string, Bitmap> map_pictures = new Dictionary<string, Bitmap>();
        private DateTime shake_until = DateTime.MinValue;
        private Point shake_offset = Point.Empty;
        /// <summary>
        /// One Random instance kept for the form's lifetime, instead of a new one on each shake.
        /// </summary>
        private Random shake_random = new Random();
        private DateTime settings_reload_asked = DateTime.MinValue;
        private Dictionary<string, Bitmap> glyph_cache = new Dictionary<string, Bitmap>();
        private Dictionary<string, Rectangle> icon_ink_cache = new Dictionary<string, Rectangle>();
        private Dictionary<string, float> painted_text_widths = new Dictionary<string, float>();
        private DateTime settings_notice_until = DateTime.MinValue;
        private Dictionary<string, ZipArchiveEntry> emoji_zip_entries = new Dictionary<string, ZipArchiveEntry>();
        private Dictionary<string, Bitmap> emoji_bitmaps = new Dictionary<string, Bitmap>();
        private Dictionary<string, rich_layout> rich_cache = new Dictionary<string, rich_layout>();
        private HashSet<string> strip_compact = new HashSet<string>();
        private HashSet<string> strip_dropped = new HashSet<string>();
        private Rectangle emcomm_banner_rect = Rectangle.Empty;
        private DateTime emcomm_anim_last = DateTime.UtcNow;
        private DateTime checkin_sent_utc = DateTime.MinValue;
        private Dictionary<string, map_data> checkin_answers = new Dictionary<string, map_data>();
        private Rectangle checkin_panel_rect = Rectangle.Empty;
        private string pf_target = "";
        private string pf_target_locator = "";
        private DateTime pf_sent_utc = DateTime.MinValue;
        private Dictionary<string, pf_answer> pf_answers = new Dictionary<string, pf_answer>();
        private Rectangle pf_panel_rect = Rectangle.Empty;
        private string menu_station_callsign = "";
        /// <summary>
        /// Fixed-size arrays: ten slots for the log boxes and their rectangles, flags and edit
        /// times, two for the now-rectangles and two widths.
        /// </summary>
        private float[] modem_hold_w = new float[2];
        private TextBox[] log_boxes = new TextBox[10];
        private Rectangle[] log_label_rects = new Rectangle[10];
        private Rectangle[] log_box_rects = new Rectangle[10];
        private Rectangle[] log_now_rects = new Rectangle[2];
        private Rectangle[] log_pick_rects = new Rectangle[10];
        private bool[] log_invalid = new bool[10];
        private DateTime[] log_edit_time = new DateTime[10];
        private Rectangle log_rect = Rectangle.Empty;
        private Rectangle log_pill_rect = Rectangle.Empty;
        private Rectangle log_save_rect = Rectangle.Empty;
        private Rectangle log_clear_rect = Rectangle.Empty;
        private Rectangle log_qsl_rect = Rectangle.Empty;
        private Rectangle log_footer_rect = Rectangle.Empty;
        private DateTime log_waiting_seen = DateTime.MinValue;
        private DateTime log_auto_close_at = DateTime.MinValue;
        private DateTime log_last_read = DateTime.MinValue;
        private DateTime log_auto_until = DateTime.MinValue;
        private List<map_menu_entry> app_menu_entries = new List<map_menu_entry>();
        private int app_menu_section = -1;
        private Rectangle app_menu_rect = Rectangle.Empty;
        private Rectangle app_menu_sub_rect = Rectangle.Empty;
        private int app_menu_sub_drawn = -1;
        private HashSet<Form> menu_known_forms = new HashSet<Form>();
        private DateTime menu_watch_until = DateTime.MinValue;
        private string canned_filter = "";
        private Rectangle canned_rect = Rectangle.Empty;
        private Rectangle canned_bar_rect = Rectangle.Empty;
        /// <summary>
        /// Four pill rectangles; canned_cat and canned_cat_drawn start at -1.
        /// </summary>
        private Rectangle[] canned_pill_rects = new Rectangle[4];
        private int canned_cat = -1;
        private int canned_cat_drawn = -1;
        private Rectangle canned_side_rect = Rectangle.Empty;
        private DateTime canned_cat_left_at = DateTime.MinValue;
        /// <summary>
        /// Row heights in pixels for the canned panel: 24 for side rows, 26 for main rows.
        /// </summary>
        private float canned_side_row_px = 24f;
        private List<KeyValuePair<Rectangle, string>> canned_hits = new List<KeyValuePair<Rectangle, string>>();
        private string canned_hover = "";
        private float canned_row_px = 26f;
        private RectangleF canned_rows_rect = RectangleF.Empty;
        private string gesture_hint = "";
        private Rectangle services_rect = Rectangle.Empty;
        private Rectangle services_pill_rect = Rectangle.Empty;
        private bool bbs_folder_ok = true;
        private DateTime bbs_folder_checked = DateTime.MinValue;
        /// <summary>
        /// Fixed RGB colours used for service status, one green and one amber.
        /// </summary>
        private Color service_green = Color.FromArgb(95, 205, 135);
        private Color service_amber = Color.FromArgb(235, 175, 60);
        private Rectangle cluster_rect = Rectangle.Empty;
        private Rectangle cluster_pill_rect = Rectangle.Empty;
        private List<cluster_view_instance> cluster_view_now = new List<cluster_view_instance>();
        private List<cluster_view_message> cluster_view_msgs = new List<cluster_view_message>();
        private DateTime cluster_read_started = DateTime.MinValue;
        private DateTime cluster_read_ok_time = DateTime.MinValue;
        private HashSet<int> cluster_seen_online = new HashSet<int>();
        private List<int> cluster_went_offline = new List<int>();
        private Rectangle gps_rect = Rectangle.Empty;
        private Rectangle gps_pill_rect = Rectangle.Empty;
        private int gps_switch_wanted = -1;
        private DateTime gps_switch_time = DateTime.MinValue;
        private Rectangle clock_rect = Rectangle.Empty;
        private int clock_last_second = -1;

        /// <summary>
        /// The screen position, the data array and the local station are stored in fields for later
        /// use. The constructor builds no map data itself.
        /// </summary>
        public Form58(int screen_position_x, int screen_position_y, map_data[] all_data, map_me me)
        {
            // load_map_texts runs right after InitializeComponent and before any map_text call
            // below, so the labels that follow come out translated.
            InitializeComponent();
            load_map_texts();
            // Dot radius scales with screen DPI from 7.5 px at 96 DPI; for example, at 144 DPI it
            // is 7.5 × 1.5 = 11.25.
            dot_r = 7.5f * DeviceDpi / 96f;

            // Moves these labels under the map control with a transparent back colour, so WinForms
            // paints the map behind them and they appear to float on it.
            foreach (Control c in new Control[] { label_map_lines, label_map_timeframe, label_map_type, label_loading, label_band, label_locator_disclaimer, label_instance })
            {
                c.Parent = map;
                c.BackColor = Color.Transparent;
                c.ForeColor = Color.White;
            }
            // The colour swatch labels are moved onto the map too, but they keep their own
            // ForeColor.
            foreach (Control c in new Control[] { label_beacon_color, label_cq_color, label_broadcast_color, label_qso_color })
            {
                c.Parent = map;
                c.BackColor = Color.Transparent;
            }
            // These checkboxes are not made by the designer, so they are set up here. Each one
            // starts at checkbox_top's position until the legend layout moves it.
            checkbox_internet.AutoSize = true;
            checkbox_internet.Name = "checkbox_internet";
            checkbox_internet.Text = map_text("checkbox_internet", "Internet gateways");
            checkbox_internet.Checked = true;
            checkbox_internet.UseVisualStyleBackColor = false;
            checkbox_internet.Left = checkbox_top.Left;
            checkbox_internet.Top = checkbox_top.Top;
            // Starts unchecked, unlike the internet and map-fill boxes.
            checkbox_emcomm_only.AutoSize = true;
            checkbox_emcomm_only.Name = "checkbox_emcomm_only";
            checkbox_emcomm_only.Text = map_text("checkbox_emcomm_only", "EmComm stations only");
            checkbox_emcomm_only.UseVisualStyleBackColor = false;
            checkbox_emcomm_only.Left = checkbox_top.Left;
            checkbox_emcomm_only.Top = checkbox_top.Top;
            // The live-logs and show-console boxes also start unchecked. They are added to the
            // legend only in dashboard mode.
            checkbox_live_logs.AutoSize = true;
            checkbox_live_logs.Name = "checkbox_live_logs";
            checkbox_live_logs.Text = map_text("checkbox_live_logs", "Show live logs");
            checkbox_live_logs.UseVisualStyleBackColor = false;
            checkbox_live_logs.Left = checkbox_top.Left;
            checkbox_live_logs.Top = checkbox_top.Top;
            checkbox_show_dashboard.AutoSize = true;
            // The control name is "checkbox_show_console" even though the field is
            // checkbox_show_dashboard; name lookups must use the former.
            checkbox_show_dashboard.Name = "checkbox_show_console";
            checkbox_show_dashboard.Text = map_text("checkbox_show_console", "Show console");
            checkbox_show_dashboard.UseVisualStyleBackColor = false;
            checkbox_show_dashboard.Left = checkbox_top.Left;
            checkbox_show_dashboard.Top = checkbox_top.Top;
            // Starts checked, so the map fills the window by default.
            checkbox_map_fill.AutoSize = true;
            checkbox_map_fill.Name = "checkbox_map_fill";
            checkbox_map_fill.Text = map_text("checkbox_map_fill", "Map fills the window");
            checkbox_map_fill.Checked = true;
            checkbox_map_fill.UseVisualStyleBackColor = false;
            checkbox_map_fill.Left = checkbox_top.Left;
            checkbox_map_fill.Top = checkbox_top.Top;
            // Shared settings for both VMail filters, which start checked; each one's name and
            // text are set just after.
            foreach (CheckBox c in new[] { checkbox_vmail_in, checkbox_vmail_out })
            {
                c.AutoSize = true;
                c.Checked = true;
                c.UseVisualStyleBackColor = false;
                c.Left = checkbox_top.Left;
                c.Top = checkbox_top.Top;
            }
            checkbox_vmail_in.Name = "checkbox_vmail_in";
            checkbox_vmail_in.Text = map_text("checkbox_vmail_in", "VMail waiting for me");
            checkbox_vmail_out.Name = "checkbox_vmail_out";
            checkbox_vmail_out.Text = map_text("checkbox_vmail_out", "VMail I hold for them");
            // Puts every legend checkbox, from both the designer and this constructor, on the map
            // with a transparent background and white text.
            foreach (Control c in new Control[] { checkbox_beacons, checkbox_cq, checkbox_broadcast, checkbox_qso,
                checkbox_alerts, checkbox_emcomm, checkbox_callsigns, checkbox_top, checkbox_internet,
                checkbox_emcomm_only, checkbox_live_logs, checkbox_show_dashboard, checkbox_map_fill,
                checkbox_vmail_in, checkbox_vmail_out })
            {
                c.Parent = map;
                c.BackColor = Color.Transparent;
                c.ForeColor = Color.White;
            }
            // Starts hidden; only dashboard mode adds the last five of these to legend_controls.
            checkbox_emcomm_only.Visible = false;
            checkbox_live_logs.Visible = false;
            checkbox_show_dashboard.Visible = false;
            checkbox_map_fill.Visible = false;
            checkbox_vmail_in.Visible = false;
            checkbox_vmail_out.Visible = false;
            // Dark flat drop-down lists; each is widened by 14 px at 96 DPI, scaled by DPI, so at
            // 192 DPI each gains 28 px.
            foreach (ComboBox b in new[] { combobox_map_selector, combobox_map_hours, combobox_map_lines, combobox_band, combobox_instance })
            {
                b.DropDownStyle = ComboBoxStyle.DropDownList;
                b.FlatStyle = FlatStyle.Flat;
                b.BackColor = Color.FromArgb(40, 40, 40);
                b.ForeColor = Color.White;
                b.Width += (int)(14 * DeviceDpi / 96f);
            }
            // Two vector styles are appended after any items the designer already put in the
            // selector.
            combobox_map_selector.Items.Add("Vector dark");
            combobox_map_selector.Items.Add("Vector light");
            // Stores the constructor arguments in fields for later code to use.
            start_screen_position_x = screen_position_x;
            start_screen_position_y = screen_position_y;
            all_data_arr = all_data;
            me_local = me;
            // Selects the first entry in the lines and band lists, so their Text is defined before
            // the first timer tick reads combobox_map_lines.Text.
            combobox_map_lines.SelectedIndex = 0;
            combobox_band.SelectedIndex = 0;

            // Each column name is used as both the column's name and its header.
            foreach (string column_name in new[] { 
                "beacons_band", "beacons_time", "beacons_timediff", "beacons_callsign",
                "beacons_locator", "beacons_snr", "beacons_timefull" })
            {
                menu_dg.Columns.Add(column_name, column_name);
            }
            // The grid is added to the form's controls, and its context menu is then built by the
            // AddContextMenuDg extension.
            this.Controls.Add(menu_dg);
            menu_dg.AddContextMenuDg();
            // "Find a path" is added only in dashboard mode and only when a menu was created. The
            // click lambda reads menu_station_callsign when the item is clicked, not when it is
            // built.
            if (dashboard_mode && menu_dg.ContextMenuStrip != null)
            {
                station_path_item = new ToolStripMenuItem(map_text("menu_find_path", "Find a path"));
                station_path_item.Click += (s, a) => start_path_finder(menu_station_callsign);
                // Right-to-left languages flip each added menu item so it matches the rest of the
                // menu.
                if (VarAC.direction == "rtl") station_path_item.RightToLeft = RightToLeft.Yes;
                menu_dg.ContextMenuStrip.Items.Add(station_path_item);
            }
            // The broadcast-to item is added in both modes whenever the grid has a menu.
            if (menu_dg.ContextMenuStrip != null)
            {
                station_bcast_item = new ToolStripMenuItem(map_text("menu_broadcast_to", "Broadcast to {{callsign}}"));
                station_bcast_item.Click += (s, a) => broadcast_to_menu_station();
                if (VarAC.direction == "rtl") station_bcast_item.RightToLeft = RightToLeft.Yes;
                menu_dg.ContextMenuStrip.Items.Add(station_bcast_item);
            }
            // Styling runs after the custom items have been appended to this menu.
            style_map_menu(menu_dg.ContextMenuStrip);
            // The activity clear command goes only into the dashboard's station menu.
            if (dashboard_mode) add_activity_clear(menu_dg.ContextMenuStrip);

            // The chat and broadcast grids get columns and menus only in dashboard mode; otherwise
            // they stay as empty hidden grids that are never added to the form.
            if (dashboard_mode)
            {
                foreach (string column_name in new[] {
                "guid", "datastream_time", "datastream_callsign", "datastream_message" })
                {
                    chat_menu_dg.Columns.Add(column_name, column_name);
                }
                foreach (string column_name in new[] {
                "broadcast_band", "broadcast_time", "broadcast_from", "broadcast_to",
                "broadcast_via", "broadcast_snr", "broadcast_message", "broadcast_guid" })
                {
                    bcast_menu_dg.Columns.Add(column_name, column_name);
                }
                this.Controls.Add(chat_menu_dg);
                this.Controls.Add(bcast_menu_dg);
                chat_menu_dg.AddContextMenuDg();
                bcast_menu_dg.AddContextMenuDg();

                // Hides the menu items these grids don't use, then shows each grid's own clear
                // command.
                hide_map_menu_items(chat_menu_dg.ContextMenuStrip);
                hide_map_menu_items(bcast_menu_dg.ContextMenuStrip);
                show_bcast_clear(bcast_menu_dg.ContextMenuStrip);
                show_chat_clear(chat_menu_dg.ContextMenuStrip);
                // Two separate translate items, each with its own handler, because a ToolStripItem
                // can belong to only one menu at a time.
                chat_translate_item = new ToolStripMenuItem(map_text("menu_ai_translate", "AI Translate"));
                chat_translate_item.Click += (s, a) => chat_translate_menu_click();
                bcast_translate_item = new ToolStripMenuItem(map_text("menu_ai_translate", "AI Translate"));
                bcast_translate_item.Click += (s, a) => bcast_translate_menu_click();
                if (VarAC.direction == "rtl")
                {
                    chat_translate_item.RightToLeft = RightToLeft.Yes;
                    bcast_translate_item.RightToLeft = RightToLeft.Yes;
                }
                // The adds are guarded against a missing menu; the items are still created either
                // way.
                if (chat_menu_dg.ContextMenuStrip != null) chat_menu_dg.ContextMenuStrip.Items.Add(chat_translate_item);
                if (bcast_menu_dg.ContextMenuStrip != null) bcast_menu_dg.ContextMenuStrip.Items.Add(bcast_translate_item);
                style_map_menu(chat_menu_dg.ContextMenuStrip);
                style_map_menu(bcast_menu_dg.ContextMenuStrip);

                // The logs menu is built here, but this constructor does not attach it to a
                // control. copy_log(false) copies the application log and copy_log(true) copies
                // the modem log.
                logs_menu = new ContextMenuStrip();
                logs_menu.Items.Add(map_text("logs_menu_copy_app_log", "Copy application log"), null,
                    (s, a) => copy_log(false));
                logs_menu.Items.Add(map_text("logs_menu_copy_modem_log", "Copy modem log"), null,
                    (s, a) => copy_log(true));
                logs_menu.Items.Add(map_text("logs_menu_clear_view", "Clear view"), null,
                    (s, a) => clear_logs_view());
                logs_menu.Items.Add(map_text("logs_menu_open_folder", "Open log folder"), null,
                    (s, a) => open_log_folder());
                style_map_menu(logs_menu);
            }

            // "All" with value 0 is the first instance choice, and it is selected. The box and its
            // label are visible only when clustering is enabled.
            combobox_instance.Items.Add(new ComboBoxItem { Text = map_text("instance_all", "All"), Value = 0 });
            combobox_instance.SelectedIndex = 0;
            combobox_instance.Visible = label_instance.Visible = VarAC.varac_cluster_enabled;
            // If MapInstance is missing or not a number, int.TryParse sets instance_pick to 0, the
            // same as "All".
            int.TryParse(MyIni.Read("MapInstance", "OTHER"), out instance_pick);
            instance_pick_name = MyIni.Read("MapInstanceName", "OTHER");
            // With clustering off, any saved instance is ignored and 0 is forced.
            if (!VarAC.varac_cluster_enabled) instance_pick = 0;

            // dy is the vertical gap between the hours and lines combos. Moving these six controls
            // up by dy fills the slot left by the hidden hours combo: for example, hours at 40 and
            // lines at 70 give dy = 30, so lines moves to 40.
            int dy = combobox_map_lines.Top - combobox_map_hours.Top;
            foreach (Control c in new Control[] { combobox_map_lines, label_map_lines, combobox_band, label_band, combobox_instance, label_instance }) c.Top -= dy;
            combobox_map_hours.Visible = false;
            label_map_timeframe.Visible = false;
            // Only controls in legend_controls move with the legend. The instance controls and the
            // five dashboard checkboxes are added only under their own conditions.
            legend_controls.AddRange(new Control[] { combobox_map_selector, combobox_map_lines, combobox_band,
                label_map_type, label_map_lines, label_band, checkbox_beacons, checkbox_cq, checkbox_broadcast,
                checkbox_qso, checkbox_alerts, checkbox_emcomm, checkbox_callsigns, checkbox_top,
                checkbox_internet, label_beacon_color, label_cq_color, label_broadcast_color, label_qso_color });
            if (VarAC.varac_cluster_enabled) { legend_controls.Add(label_instance); legend_controls.Add(combobox_instance); }
            if (dashboard_mode)
            {
                legend_controls.Add(checkbox_live_logs);
                legend_controls.Add(checkbox_show_dashboard);
                legend_controls.Add(checkbox_map_fill);
                legend_controls.Add(checkbox_vmail_in);
                legend_controls.Add(checkbox_vmail_out);
            }
            // legend_combos holds the combos drawn as pills; the instance combo joins only when
            // clustering is on.
            legend_combos.AddRange(new[] { combobox_map_selector, combobox_map_lines, combobox_band });
            if (VarAC.varac_cluster_enabled) legend_combos.Add(combobox_instance);
            // The disclaimer label stays hidden. Space for a notice is measured instead, and every
            // legend control is moved down by that height.
            label_locator_disclaimer.Visible = false;
            legend_notice_h = measure_legend_notice_h();
            foreach (var c in legend_controls) c.Top += legend_notice_h;
            // The chat and broadcast inputs and the connect box live on the map surface and are
            // set up only in dashboard mode.
            if (dashboard_mode)
            {
                foreach (Control c in new Control[] { tb_chat_input, tb_bcast_input })
                {
                    c.Parent = map;
                    c.BackColor = Color.FromArgb(40, 40, 40);
                    c.ForeColor = Color.White;
                    c.Font = make_font("Arial", 10, FontStyle.Regular);
                }
                // The chat input is made multiline, and three TextChanged handlers are attached;
                // they run in the order they are added.
                tb_chat_input.make_multiline();
                tb_chat_input.TextChanged += tb_chat_input_TextChanged;
                tb_chat_input.TextChanged += tb_chat_input_canned_changed;
                tb_chat_input.TextChanged += tb_chat_input_is_typing;
                tb_bcast_input.TextChanged += tb_bcast_input_TextChanged;
                // Both inputs take the spell-check setting that is current when the form is built.
                inputs_speller_on = VarAC.spell_check;
                tb_chat_input.set_speller(inputs_speller_on);
                tb_bcast_input.set_speller(inputs_speller_on);
                tb_chat_input.KeyDown += tb_chat_input_KeyDown;
                tb_bcast_input.KeyDown += tb_bcast_input_KeyDown;
                // The connect box is borderless, uppercases what is typed, and starts hidden.
                tb_connect.Parent = map;
                tb_connect.BorderStyle = BorderStyle.None;
                tb_connect.BackColor = Color.FromArgb(40, 40, 40);
                tb_connect.ForeColor = Color.White;
                tb_connect.Font = make_font("Arial", 10, FontStyle.Regular);
                tb_connect.CharacterCasing = CharacterCasing.Upper;
                tb_connect.Visible = false;
                tb_connect.KeyDown += tb_connect_KeyDown;
                // The QSY choices, in index order: 0 is select frequency, 1 is one slot down, 2 is
                // one slot up.
                qsy_combo.Items.Add(map_text("qsy_select_frequency", "Select frequency"));
                qsy_combo.Items.Add(map_text("qsy_one_slot_down", "One slot down"));
                qsy_combo.Items.Add(map_text("qsy_one_slot_up", "One slot up"));
                tb_connect.KeyPress += tb_connect_KeyPress;
                // 0x1501 is EM_SETCUEBANNER
                tb_connect.HandleCreated += (s, a) => { try { send_message_text(tb_connect.Handle, 0x1501, (IntPtr)1,
                    map_text("connect_hint", "Callsign")); } catch (Exception) { } }; // no user32 (Mono): no cue banner
                // Builds the log entry boxes once, in dashboard mode only.
                create_log_boxes();
            }

            // Any invalidation of the map, whole or partial, marks the frame dirty.
            map.Invalidated += (s, e) => frame_dirty = true;
            // acc_setup runs after all controls exist and before the rail is laid out.
            acc_setup();

            map.MouseDoubleClick += map_MouseDoubleClick;

            // Replaces the four default type names with translated text; the keys stay the same.
            type_label["Beacon"] = map_text("type_beacon", "Beacon");
            type_label["CQ"] = map_text("type_cq", "CQ", "Call-out");
            type_label["Broadcast"] = map_text("type_broadcast", "Broadcast");
            type_label["QSO"] = map_text("type_qso", "QSO", "Link");
            // The rail is laid out again on every resize and once now, so the first paint has
            // positions.
            map.Resize += (s, e) => layout_rail();
            layout_rail();
            // When the mouse leaves the map, every hover state is cleared. Each flag repaints only
            // its own region: the rail, the inflated logo box, or the legend panel. The beacon log
            // and VMail panel close, and the tooltip is emptied.
            map.MouseLeave += (s, e) =>
            {
                if (action_hover != "" || freq_digits_hover)
                {
                    action_hover = "";
                    freq_digits_hover = false;
                    invalidate_rail();
                }
                if (split_hover)
                {
                    split_hover = false;
                    invalidate_rail();
                }
                if (logo_hover)
                {
                    logo_hover = false;
                    map.Invalidate(Rectangle.Inflate(logo_rect, 2, 2));
                }
                beacon_log_hover = false;
                if (beacon_log_shown) close_beacon_log();
                vmail_hover = false;
                vmail_blocked = false;
                if (vmail_panel_shown) close_vmail_panel();
                // The five scroll bars' hover flags are cleared without a repaint.
                sb_activity.hover = sb_chat.hover = sb_bcast.hover = sb_logs_app.hover = sb_logs_modem.hover = false;
                if (pill_hover != null)
                {
                    pill_hover = null;
                    map.Invalidate(panel_rect);
                }
                if (legend_check_hover != null)
                {
                    legend_check_hover = null;
                    map.Invalidate(panel_rect);
                }
                if (link_setting_hover != "")
                {
                    link_setting_hover = "";
                    map.Invalidate(panel_rect);
                }
                if (settings_button_hover)
                {
                    settings_button_hover = false;
                    map.Invalidate(panel_rect);
                }
                set_map_tip("", Point.Empty);
            };

            // The first tick fires after cluster_db_grace ms; each tick then sets the interval
            // again.
            animationTimer = new System.Windows.Forms.Timer();
            animationTimer.Interval = cluster_db_grace;
            animationTimer.Tick += (s, e) =>
            {
                // While the closing view is shown, only its step runs and all other animation is
                // skipped.
                if (closing_shown())
                {
                    closing_tick();
                    return;
                }
                // A stopwatch runs only in debug mode, so normal ticks do no timing work.
                Stopwatch sw = null;
                if (VarAC.debug_mode) sw = Stopwatch.StartNew();
                // Base rate is 50 ms when the lines mode is "Animated" and 100 ms otherwise. The
                // checks below can only lower it to cluster_db_grace, never raise it.
                animationTimer.Interval = combobox_map_lines.Text == "Animated" ? 50 : 100;
                // A pending refresh is used up only when the time slider is not moving; until then
                // the flag stays set and is tried again next tick. The hours handler is called
                // with null sender and args.
                if (VarAC.map_refresh && !time_moving())
                {
                    VarAC.map_refresh = false;
                    combobox_map_hours_SelectedIndexChanged(null, null);
                }
                // The order is time, instance, zoom, dashboard, then tiles. Each animation that is
                // running caps the interval right after its own step.
                time_tick();
                if (time_animating() && animationTimer.Interval > cluster_db_grace) animationTimer.Interval = cluster_db_grace;
                if (station_fades_running && animationTimer.Interval > cluster_db_grace) animationTimer.Interval = cluster_db_grace;
                instance_tick();
                zoom_tick();
                if (zoom_animating() && animationTimer.Interval > cluster_db_grace) animationTimer.Interval = cluster_db_grace;
                if (dashboard_mode) dashboard_tick();
                if (tiles_animating() && animationTimer.Interval > cluster_db_grace) animationTimer.Interval = cluster_db_grace;
                // When the tile animation changes something, the rail is laid out again and the
                // whole map repainted before dash movement is worked out.
                if (step_tile_animation())
                {
                    layout_rail();
                    map.Invalidate();
                }
                // Elapsed time is capped at 0.2 s, so a stall does not make the dashes jump: after
                // a 1.5 s pause they move 50 × 0.2 = 10 px, not 75.
                double ds = (DateTime.UtcNow - dash_last).TotalSeconds;
                dash_last = DateTime.UtcNow;
                if (ds > 0.2) ds = 0.2;
                if (combobox_map_lines.Text == "Animated") dashOffset += (float)(50.0 * ds); // 50 px per second
                // With ds at most 0.2, one step adds at most 10, so one subtraction keeps the
                // offset within range: 104 becomes 4.
                if (dashOffset > 100) dashOffset -= 100;
                // Adds this tick's time to the debug totals: tick count, total milliseconds and
                // the longest tick.
                if (sw != null)
                {
                    double ms = sw.Elapsed.TotalMilliseconds;
                    debug_ticks++;
                    debug_tick_ms += ms;
                    if (ms > debug_tick_max_ms) debug_tick_max_ms = ms;
                }
                // The whole map is invalidated on every normal tick, which also sets frame_dirty
                // through the Invalidated handler.
                update_debug_title();
                map.Invalidate();
            };
            // The timer starts only after all controls and handlers are in place.
            animationTimer.Start();
        }
    }
}
