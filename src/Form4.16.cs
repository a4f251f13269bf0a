/*
 * Holds the state of the Form4 settings window: two public TCP client slots, an OmniRig engine
 * with a rig handle and two rig-number counters, and a long set of private WinForms controls. Only
 * the OmniRig engine gets a value at declaration, so it is created whenever a Form4 is
 * constructed. Every other reference field starts as null and every int as 0 until other code
 * assigns them. Eleven TabPage fields name the settings topics: rig, logging, VARA, QSO,
 * CQ/beacon, misc, DX cluster, GPS, HamPlay, emcomm and email. The controls for each topic are
 * declared after the page whose name matches it.
 */
using CookComputing.XmlRpc;
using Microsoft.Win32;
using System.IO.Ports;
using System.Net.Http;
using System.Windows.Forms;
using static VarAC.UpdateChecker;
using System.Runtime.CompilerServices;
using System.Net.Sockets;
using MtApi;
using System.DirectoryServices;

namespace VarAC
{
    public partial class Form4 : Form
    {
        /// <summary>
        /// Public and without an initializer, so it stays null until some code stores a TcpClient
        /// here. Being public, code outside Form4 can read, replace or close it. A TcpClient keeps
        /// its socket open until it is closed or disposed.
        /// </summary>
        public TcpClient cat_tcp;
        /// <summary>
        /// A separate object from cat_tcp, so closing or reassigning one client leaves the other as
        /// it was. It is also null until assigned.
        /// </summary>
        public TcpClient hamlib_tcp;

        /// <summary>
        /// The field initializer runs before the body of any Form4 constructor, so this engine
        /// exists as soon as a form instance does. If creating it throws, the exception propagates
        /// out of the constructor and no form is produced.
        /// </summary>
        private OmniRig.OmniRigX OmniRigEngine = new OmniRig.OmniRigX();
        /// <summary>
        /// No initializer, so this stays null until assigned and must be set before any of its
        /// members are used.
        /// </summary>
        private OmniRig.RigX Rig;
        /// <summary>
        /// This field and CurrentRigNo both start at 0, the same value an int field gets by
        /// default. They are separate fields, so changing one never updates the other.
        /// </summary>
        int omnirig_rig_number = 0;

        int CurrentRigNo = 0;

        /// <summary>
        /// One of eight Button fields in the form. The others are the PTT on/off pair,
        /// set-frequency, DX cluster test, backup-now, send-test-email and SMTP password show.
        /// </summary>
        private Button button_config_save;
        /// <summary>
        /// This searcher and the DirectoryEntry below are plain fields with no initializers.
        /// Nothing here links them, though a DirectorySearcher's SearchRoot property accepts a
        /// DirectoryEntry.
        /// </summary>
        private DirectorySearcher directorySearcher1;
        private DirectoryEntry directoryEntry1;
        /// <summary>
        /// The only TabControl field. The TabPage fields declared further down are the pages that
        /// group the settings.
        /// </summary>
        private TabControl tab_control_settings;
        private TabPage tab_rig;
        /// <summary>
        /// Host and TCP port are TextBox controls, so both arrive as strings. A port typed as
        /// "12345" must be parsed to a number wherever it is read.
        /// </summary>
        private GroupBox groupbox_hamlib_rigctld;
        private TextBox textbox_hamlib_rigctld_tcp_port;
        private TextBox textbox_hamlib_rigctld_tcp_host;
        private Label label5;
        private Label label7;
        /// <summary>
        /// Mirrors the rigctld group: flrig host and port are also free-text TextBox values that
        /// need parsing before use as a port number.
        /// </summary>
        private GroupBox groupbox_flrig;
        private TextBox textbox_flrig_port;
        private TextBox textbox_flrig_host;
        private Label label9;
        private Label label34;
        private Label label_cat_freq_control;
        /// <summary>
        /// Holds two ComboBoxes, one for the DTR/RTS type and one for a port name. These are
        /// separate from the RTS and DTR combos inside the CAT serial settings.
        /// </summary>
        private GroupBox groupbox_dtr_rts;
        private ComboBox combobox_dtr_rts_type;
        private Label label19;
        private Label label18;
        private ComboBox combobox_dtr_rts_port_name;
        /// <summary>
        /// The CAT group declares both a TCP route (host and port TextBoxes) and a serial route
        /// (port, baud, parity, data bits, stop bits, DTR, RTS combos). The two radio buttons below
        /// choose between them.
        /// </summary>
        private GroupBox groupbox_cat_configuration;
        private TextBox textbox_cat_tcp_port;
        private Label label_cat_tcp_port;
        private TextBox textbox_cat_tcp_host;
        private Label label_cat_tcp_host;
        /// <summary>
        /// WinForms radio buttons that share a parent container and have AutoCheck on uncheck each
        /// other. Which pairs exclude each other depends on the parents they are added to.
        /// </summary>
        private RadioButton radiobutton_cat_tcp;
        private RadioButton radiobutton_cat_comport;
        private ComboBox combobox_port_rts;
        private Label label_rts;
        private ComboBox combobox_port_dtr;
        private Label label_dtr;
        /// <summary>
        /// Five serial-line ComboBoxes (name, stop bits, data bits, parity, baud rate) whose
        /// selected text or items are strings. They must be converted before they can describe a
        /// System.IO.Ports serial line.
        /// </summary>
        private ComboBox Combobox_port_name;
        private ComboBox Combobox_port_stop_bits;
        private ComboBox Combobox_port_data_bits;
        private Label label_baud_rate;
        private ComboBox Combobox_port_parity;
        private Label label_port_number;
        private ComboBox Combobox_port_baudrate;
        private Label label_parity;
        private Label label_stop_bits;
        private Label label_data_bits;
        /// <summary>
        /// A RichTextBox, so it can show multiline, formatted text such as test output, next to its
        /// label.
        /// </summary>
        private RichTextBox richtextbox_test_log;
        private Label label_cat_test_error_log;
        /// <summary>
        /// The PTT group holds six radio buttons (CAT, DTR/RTS, OmniRig, flrig, Hamlib, none), a
        /// rig ComboBox, and the on and off buttons.
        /// </summary>
        private GroupBox groupbox_ptt_configuration;
        private Label label_test;
        private ComboBox combobox_rig_ptt;
        private Button button_ptt_off;
        private RadioButton radiobutton_ptt_cat;
        private Button button_ptt_on;
        private RadioButton radiobutton_ptt_dtr_rts;
        private RadioButton radiobutton_ptt_omnirig;
        private RadioButton radiobutton_ptt_flrig;
        private RadioButton radiobutton_ptt_hamlib;
        private RadioButton radiobutton_ptt_none;
        /// <summary>
        /// Frequency control offers five radio buttons (Hamlib, flrig, CAT, none, OmniRig).
        /// Alongside them are the tuner, offset, read-interval, set-frequency, USB-mode and startup
        /// options.
        /// </summary>
        private GroupBox groupbox_frequency_control;
        private RadioButton radiobutton_freq_ctl_hamlib;
        private ComboBox combobox_antenna_tuner;
        private Label label_what_is_antenna_tuner;
        private Label label_antenna_tuner;
        /// <summary>
        /// A TextBox, so the offset can hold any text, including a sign or non-digits. A value such
        /// as "-150" is only a string until parsed.
        /// </summary>
        private TextBox textbox_frequency_offset_hz;
        private Label label_what_is_freq_offset;
        /// <summary>
        /// The read interval is picked from a ComboBox. Its chosen entry is whatever item or text
        /// the box holds, not a number, until converted.
        /// </summary>
        private ComboBox combobox_read_freq_interval_sec;
        private Label label_frequency_offset_hz;
        private RadioButton radiobutton_freq_ctl_flrig;
        private CheckBox checkbox_set_to_last_freq_upon_startup;
        private Label label_read_frequency_seconds;
        private RadioButton radiobutton_freq_ctl_cat;
        private CheckBox checkbox_read_freq;
        private ComboBox combobox_rig_freq_ctl;
        private ComboBox combobox_set_freq;
        private ComboBox combobox_usb_mode;
        private Button button_set_freq;
        private RadioButton radiobutton_freq_ctl_none;
        private RadioButton radiobutton_freq_ctl_omnirig;
        /// <summary>
        /// Two ComboBoxes choose the OmniRig rig number and VFO. Nothing here ties them to the
        /// omnirig_rig_number field; any link must be made by code that reads one and sets the
        /// other.
        /// </summary>
        private GroupBox groupbox_omnirig;
        private ComboBox combobox_omnirig_vfo;
        private Label label15;
        private ComboBox combobox_omnirig_number;
        private Label label_omnirig_rig_number;
        /// <summary>
        /// Start of the logging page's fields, including the PSKReporter group and the logger
        /// settings that follow.
        /// </summary>
        private TabPage tab_logging;
        private TabPage tab_vara;
        private Label label_download_cat_file;
        private GroupBox groupbox_pskreporter;
        private Label label_pskreporter_upload;
        private Label label_pskreporter_upload_self_report;
        private CheckBox checkbox_pskreporter_self_report;
        private TextBox textbox_pskreport_custom_link;
        private CheckBox checkbox_pskreporter_upload;
        private Label label_custom_map;
        private Label label_pskreport_custom_link;
        /// <summary>
        /// The primary logging destination: a logger-app ComboBox, IP and port TextBoxes, an ADIF
        /// file path, a submode choice, and a history-loading checkbox.
        /// </summary>
        private GroupBox groupbox_logging;
        private Label label_load_history_upon_connection;
        private ComboBox combobox_adif_log_submode;
        private Label label_adif_log_mode;
        private CheckBox checkbox_load_history_upon_connection;
        private ComboBox combobox_logger_app;
        private Label label_send_log_to;
        private Label label_submode;
        private Label label26;
        private Label label30;
        private TextBox textbox_logger_app_ip;
        private TextBox textbox_logger_app_port;
        private TextBox textbox_logging_adif_file_path;
        private Label label_logging_tcp;
        private Label label_adif_file;
        private Label label_loggin_adif_file_path;
        /// <summary>
        /// The VARA modem type is a ComboBox. The main and monitor connections that follow use
        /// TextBoxes for host, ports and paths.
        /// </summary>
        private Label label_vara_modem_type;
        private ComboBox combobox_vara_modem_type;
        private Label label_vara_file_path;
        private GroupBox groupbox_vara_modem_configuration;
        private Label label_start_modem_help;
        private CheckBox checkbox_start_vara_modem;
        private Label label24;
        /// <summary>
        /// Main host, main port, KISS port, monitor port and both paths are all TextBoxes. Each
        /// number among them must be parsed from text.
        /// </summary>
        private TextBox textbox_varahf_main_host;
        private TextBox textbox_varahf_main_kiss_port;
        private Label label38;
        private Label label_main_port;
        private TextBox textbox_varahf_main_port;
        private TextBox textbox_varahf_monitor_path;
        private TextBox textbox_varahf_monitor_port;
        private Label label13;
        private Label label_what_is_varahf_monitoring;
        private TextBox textbox_varahf_main_path;
        private Label label_vara_monitor_path;
        /// <summary>
        /// Start of the QSO page: vmail options, then QSO behavior checkboxes, block list and
        /// timing ComboBoxes.
        /// </summary>
        private TabPage tab_qso;
        private GroupBox groupbox_vmail;
        private Label label_allow_parking;
        private Label label_send_relay_notifications;
        private CheckBox checkbox_allow_parking;
        private CheckBox checkbox_send_relay_notifications;
        private GroupBox groupbox_qso_configuration;
        private Label label_load_datastream_history;
        private CheckBox checkbox_load_datastream_history;
        private Label label_suppress_is_typing_in_low_snr;
        private CheckBox checkbox_suppress_is_typing_in_low_snr;
        private Label label_auto_accept_verbose_snr;
        private CheckBox checkbox_auto_accept_verbose_snr;
        private CheckBox checkbox_allow_auto_qsy_band_skip;
        private Label label_allow_auto_qsy;
        private CheckBox checkbox_allow_auto_qsy;
        private Label label_allow_info_request;
        private CheckBox checkbox_allow_info_request;
        private Label label_load_broadcast_history;
        private CheckBox checkbox_load_broadcast_history;
        private CheckBox checkbox_auto_away;
        private Label label_show_distance;
        private ComboBox combobox_loc_distance_unit;
        private Label label_allow_incoming_pings;
        private CheckBox checkbox_allow_non_hams_callsigns;
        private CheckBox checkbox_allow_last_heard_peeking;
        private CheckBox checkbox_allow_incoming_pings;
        private Label label_allow_non_hams_callsigns;
        /// <summary>
        /// The callsign block list is a single TextBox, so every blocked callsign is held in one
        /// string. Splitting it into entries is left to the code that reads it.
        /// </summary>
        private TextBox textbox_callsigns_block_list;
        private Label label_what_is_callsigns_block_list;
        private Label label_callsign_block_list;
        private ComboBox combobox_idle_time_disconnect_minutes;
        private Label label_what_is_auto_away;
        private Label label_what_is_call_id_intervals;
        private Label label_auto_away_minutes;
        private ComboBox combobox_mycall_broadcast_interval_minutes;
        private ComboBox combobox_auto_away_minutes;
        private Label label_call_id_interal;
        private Label label_what_is_auto_disconnect_idle_minutes;
        private Label label_auto_disconnect;
        private Label label_what_is_last_heard_peeking;
        private Label label_allowed_qsy_frequency_range;
        /// <summary>
        /// Start of the CQ and beacon page: slot size, slot wait, beacon interval, beacon type,
        /// digipeat path and last-heard options.
        /// </summary>
        private TabPage tab_cq_beacon;
        private GroupBox groupbox_beacon_cqs;
        private Label label_what_is_load_last_heard_history;
        /// <summary>
        /// Slot size in Hz is typed text, not a numeric control, so a value like "500" must be
        /// parsed before arithmetic.
        /// </summary>
        private TextBox textbox_slot_size_hz;
        private Label label_slot_size_hz_help;
        private Label label_slot_size_hz;
        private CheckBox checkbox_load_last_heard_history;
        private TextBox textbox_digipeat_via;
        private ComboBox combobox_cq_slot_wait_wait_seconds;
        private ComboBox combobox_beacon_interval;
        private Label label_digipeat_via;
        private Label label_beacon_cq_digipeat_via;
        private Label label_skip_cq_slot_selector;
        private Label label_cq_slot_wait_seconds;
        private CheckBox checkbox_skip_cq_slot_selector;
        private Label label_cq_slow_wait_time_seconds;
        private Label label_beacon_interval_minutes;
        private Label label_what_is_beacon_interval;
        /// <summary>
        /// The misc page fields sit between here and the DX cluster page and are declared
        /// interleaved with other topics further down.
        /// </summary>
        private TabPage tab_misc;
        private TabPage tab_dxcluster;
        private GroupBox groupbox_dx_cluster_uploads;
        private Button button_dxcluster_test;
        private CheckBox checkbox_dxcluster_enabled;
        /// <summary>
        /// DX cluster host, port, username and password are all TextBoxes. No PasswordChar or
        /// masking is set in these declarations.
        /// </summary>
        private TextBox textbox_dxcluster_password;
        private Label label_dxcluster_password;
        private TextBox textbox_dxcluster_username;
        private Label label_dxcluster_username;
        private Label label_dxcluster_host;
        private TextBox textbox_dxcluster_port;
        private TextBox textbox_dxcluster_host;
        private Label label_dxcluster_port;
        private Label label_dxcluster_password_help;
        private GroupBox groupbox_path_finder;
        private Label label_allow_path_finder;
        private CheckBox checkbox_allow_path_finder;
        private Label label_show_my_path_finders_only;
        private CheckBox checkbox_show_my_path_finders_only;
        private Label label_logger_callsign_lookup;
        private CheckBox checkbox_logger_callsign_lookup;
        private Label label_logger_app_api_port;
        private TextBox textbox_logger_app_api_port;
        private Label lable_remember_vara_audio_level_per_band;
        private CheckBox checkbox_remember_vara_audio_level_per_band;
        private CheckBox checkbox_lastheard_time_diff_view;
        private Label label_what_is_lastheard_time_diff_view;
        /// <summary>
        /// Start of the GPS page: serial settings plus enable, reconnect, file-output,
        /// live-coordinates and manual-position options.
        /// </summary>
        private TabPage tab_gps;
        private GroupBox groupbox_gps;
        /// <summary>
        /// These GPS serial ComboBoxes repeat the CAT set (name, stop bits, data bits, parity, baud
        /// rate). They are distinct controls, so changing one set leaves the other unchanged.
        /// </summary>
        private ComboBox Combobox_gps_port_name;
        private ComboBox Combobox_gps_port_stop_bits;
        private ComboBox Combobox_gps_port_data_bits;
        private Label label_gps_baud_rate;
        private ComboBox Combobox_gps_port_parity;
        private Label label_gps_port_number;
        private ComboBox Combobox_gps_port_baudrate;
        private Label label_gps_parity;
        private Label label_gps_stop_bits;
        private Label label_gps_data_bits;
        private Label label_what_is_enable_gps_reading;
        private CheckBox checkbox_gps_enabled;
        private Label label_what_is_remember_last_gps_position;
        private CheckBox checkbox_remember_last_gps_position;
        private Label label_load_chat_history_upon_connection;
        private CheckBox checkbox_load_chat_history_upon_connection;
        /// <summary>
        /// The HamPlay page holds an enable checkbox and an option to suppress move packets from
        /// the data stream.
        /// </summary>
        private TabPage tab_hamplay;
        private GroupBox groupbox_hamplay;
        private CheckBox checkbox_hamplay_suppress_move_packets_from_datastream;
        private Label label_what_is_enable_hamplay;
        private CheckBox checkbox_hamplay_enabled;
        private GroupBox groupbox_misc;
        private Label label_linux_installation_guide;
        private CheckBox checkbox_check_for_updates;
        private Label label_linux_compatible_mode;
        private CheckBox checkbox_linux_compatible_mode;
        private Label label_debug_mode;
        private CheckBox checkbox_debug_mode;
        private Label label_what_is_suppress_hamplay_move_packets_from_data_stream;
        private Label label_consider_all_freq_list_as_cf;
        private CheckBox checkbox_consider_all_freq_list_as_cf;
        /// <summary>
        /// Start of the emcomm page: callsign dropdown and custom list, plus checkboxes for SNR,
        /// call ID, file approval, peeking and check-in replies.
        /// </summary>
        private TabPage tab_emcomm;
        private GroupBox groupbox_emcomm;
        private Label label_what_is_emcomm_disable_snr_sending;
        private CheckBox checkbox_emcomm_disable_snr_sending;
        private ComboBox combobox_callsigns_dropdown;
        private Label label_what_is_callsigns_dropdown;
        private Label label_callsigns_dropdown;
        private Label label_emcomm_settings;
        private Label label_what_is_emcomm_allow_last_connections_peeking;
        private CheckBox checkbox_emcomm_allow_last_connections_peeking;
        private Label label_emcomm_automatic_incoming_file_approval;
        private CheckBox checkbox_emcomm_automatic_incoming_file_approval;
        private Label label_emcomm_disable_call_id_sending;
        private CheckBox checkbox_emcomm_disable_call_id_sending;
        private Label label_what_is_callsigns_dropdown_custom_list;
        private TextBox textbox_callsigns_dropdown_custom_list;
        private Label label_what_is_antenna_selector_band_change_enabled;
        private CheckBox checkbox_antenna_selector_band_change_enabled;
        /// <summary>
        /// The backup group: a directory TextBox, retention-copies ComboBox, automatic-backup
        /// checkbox, a backup-now button, and labels for progress and opening the directory.
        /// </summary>
        private GroupBox groupbox_backup;
        private Button button_backup_now;
        private Label label_what_is_automatic_backup;
        private CheckBox checkbox_enable_automatic_backup;
        private ComboBox combobox_backup_retention_copies;
        private Label label_backup_retention;
        private TextBox textbox_backup_directory;
        private Label label_backup_directory;
        private Label label_backup_progress;
        private Label label_open_backup_directory;
        /// <summary>
        /// The QSL card group: directory and image path TextBoxes, a PictureBox preview and an
        /// email-platform ComboBox.
        /// </summary>
        private GroupBox groupbox_qsl_card;
        private Label label_open_qsl_card_directory;
        private TextBox textbox_qsl_card_directory;
        private Label label_qsl_card_directory;
        private TextBox textbox_qsl_card_image;
        private Label label_qsl_card_image;
        /// <summary>
        /// A PictureBox for the QSL image. What it shows depends on the image assigned to it, not
        /// on the path text next to it.
        /// </summary>
        private PictureBox picturebox_qsl_card_preview;
        private Label label_what_is_reconnect_gps_indefinitely;
        private CheckBox checkbox_reconnect_gps_indefinitely;
        private Label label_what_is_emcomm_disable_cf_qsy_selector;
        private CheckBox checkbox_emcomm_disable_cf_qsy_selector;
        private Label label_disable_leave_vmail_popup_alert;
        private CheckBox checkbox_disable_leave_vmail_popup_alert;
        private Label label_what_is_gps_write_data_to_file;
        private CheckBox checkbox_gps_write_data_to_file;
        private TextBox textbox_gps_write_data_to_file_name;
        private Label label_what_is_gps_show_live_coordinates;
        private CheckBox checkbox_gps_show_live_coordinates;
        private Label label_what_is_lastheard_show_last_known_locator;
        private CheckBox checkbox_lastheard_show_last_known_locator;
        private CheckBox checkbox_log_vara_commands;
        private TextBox textbox_log_vara_commands;
        private Label label_what_is_log_vara_commands;
        private Label label_what_is_default_adif_log_comment;
        private Label label_default_adif_log_comment;
        private TextBox textbox_default_adif_log_comment;
        private ComboBox combobox_email_platform;
        private Label label_qsl_card_email_platform;
        private Label label_what_is_qsl_card_email_platform;
        private TextBox textbox_gps_manual_gps_data;
        private Label label_what_is_gps_manual_gps_data;
        private CheckBox checkbox_gps_manual_gps_data;
        /// <summary>
        /// Start of the email page: SMTP server, port, password, sender address, TLS, retries,
        /// timeout and gateway options.
        /// </summary>
        private TabPage tab_email;
        private Button button_email_send_test_email;
        private TextBox textbox_email_smtp_server;
        private Label label_smtp_server;
        /// <summary>
        /// The SMTP password is a plain TextBox paired with a show button declared below. Any
        /// hiding or revealing is done by code that changes the box's PasswordChar or similar
        /// settings.
        /// </summary>
        private TextBox textbox_smtp_password;
        private Label label_smtp_password;
        private TextBox textbox_smtp_port;
        private Label label_smtp_port;
        private CheckBox checkbox_email_enable_email_gateway;
        private GroupBox groupbox_email_gateway;
        private Label label_smtp_from_email_address;
        private TextBox textbox_smtp_from_email_address;
        private CheckBox checkbox_enable_tls;
        private TextBox textbox_email_limit_access_to_callsigns_list;
        private CheckBox checkbox_email_limit_access_to_callsigns;
        private Label label_send_test_email_status;
        private Button button_smtp_password_show;
        private ComboBox combobox_smtp_retries_limit;
        private Label label_smtp_retries_limit;
        private Label label_email_what_is_my_email_address;
        private Label label_email_what_is_limit_access_to;
        private Label label_email_how_to_setup_smtp_server;
        private Label label_email_what_is_retries_limit;
        /// <summary>
        /// Timeout and retries limit are ComboBox selections, so both are strings or items that
        /// must be converted to counts and seconds.
        /// </summary>
        private ComboBox combobox_smtp_timeout_seconds;
        private Label label_smtp_timeout_seconds;
        private Label label_email_gateway_auto_relay;
        private CheckBox checkbox_email_gateway_auto_relay;
        private GroupBox groupbox_email_configuration;
        private CheckBox checkbox_multi_band_last_heard_peeking;
        private Label label_what_is_multi_band_last_heard_peeking;
        private GroupBox groupbox_file_transfer;
        private ComboBox combobox_open_image_with;
        private Label label_open_images_with;
        private TextBox textbox_file_outgoing_dir;
        private Label label_outgoing_files_directory;
        private TextBox textbox_file_imcoming_dir;
        private Label label_incoming_files_directory;
        private Label label_incoming_file_size_limit;
        private TextBox textbox_file_imcoming_file_size_limit;
        private Label label_what_is_incoming_file_size_limit;
        private Label label_what_is_lastheard_start_beacon_upon_startup;
        private CheckBox checkbox_lastheard_start_beacon_upon_startup;
        private ComboBox combobox_beacon_type;
        private Label label_beacon_type;
        private Label label_what_is_beacon_type;
        private CheckBox checkbox_email_gateway_announce_via_beacons;
        private Label label_email_gateway_announce_via_beacons;
        private Label label_what_is_checkbox_emcomm_auto_reply_to_check_in_request;
        private CheckBox checkbox_emcomm_auto_reply_to_check_in_request;
        private Label label_stop_beacon_upon_band_skip;
        private CheckBox checkbox_stop_beacon_upon_band_skip;
        private Label label_what_is_show_cq_popup_alert;
        private CheckBox checkbox_show_cq_popup_alert;
        private CheckBox checkbox_send_qsy_freq_offset;
        private Label label_send_qsy_freq_offest;
        private GroupBox groupbox_qsy;
        private Label label_what_is_checkbox_exchange_callid_snr_after_qsy_from_cf;
        private CheckBox checkbox_exchange_callid_snr_after_qsy_from_cf;
        /// <summary>
        /// The secondary logger mirrors the primary one with its own app ComboBox and IP and port
        /// TextBoxes. These fields are independent of textbox_logger_app_ip and
        /// textbox_logger_app_port.
        /// </summary>
        private ComboBox combobox_logger_app_secondary;
        private Label label_send_log_to_secondary;
        private Label label2;
        private Label label3;
        private TextBox textbox_logger_app_ip_secondary;
        private TextBox textbox_logger_app_port_secondary;
    }
}
