/*
 * Declares the state behind a tabbed Windows Forms settings window for rig control, modems,
 * logging, messaging gateways, clustering, GPS and a local API. Two private flags start false for
 * each new window. Public TcpClient fields and OmniRig engine and rig references hold connections,
 * and a certificate reference starts null. Most other fields are WinForms controls: a TabControl,
 * sixteen TabPage fields, group boxes, and inputs whose names match a nearby label, often with an
 * extra label named what_is. Four public booleans, all false at first, sit beside the SMTP, IMAP,
 * pactor key and AI key text boxes.
 */
using OmniRig;
using System.ComponentModel;
using System.Data.SQLite;
using System.DirectoryServices;
using System.IO.Ports;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;


namespace VarAC
{
    public partial class Form4 : Form
    {
        /// <summary>
        /// Instance field initialised to false, so each new Form4 starts in the not-loaded state on
        /// its own, and two open copies of the form never share it.
        /// </summary>
        private bool config_loaded_into_form = false;
        /// <summary>
        /// Private and false at construction. Like the flag above it is per instance, so one
        /// window's value never leaks into another.
        /// </summary>
        private bool loading_protocols = false;

        /// <summary>
        /// Public and null until assigned, so any code holding a Form4 reference can set, read or
        /// close it. A TcpClient that has been closed is disposed and cannot connect again; Connect
        /// on it throws ObjectDisposedException, so reuse means assigning a fresh TcpClient here.
        /// </summary>
        public TcpClient cat_tcp;
        /// <summary>
        /// Same rules as cat_tcp: null at start, public, and a closed client cannot reconnect. The
        /// two fields are separate objects, so closing one leaves the other's connection as it was.
        /// </summary>
        public TcpClient hamlib_tcp;

        /// <summary>
        /// One of four public show flags, all false when the form is built. Each has a matching
        /// secret text box field (textbox_smtp_password, textbox_imap_password,
        /// textbox_pactor_encryption_key, textbox_ai_api_key) and a button field whose name
        /// contains show.
        /// </summary>
        public bool smtp_password_showen = false;
        /// <summary>
        /// Paired by name with textbox_imap_password and button_imap_password_show. Starts false
        /// and, being public, can also be changed from outside the form.
        /// </summary>
        public bool imap_password_showen = false;
        /// <summary>
        /// Matches textbox_pactor_encryption_key and button_pactor_encryption_show_key. Starts
        /// false for every new window.
        /// </summary>
        public bool pactor_encryption_key_showen = false;
        /// <summary>
        /// Matches textbox_ai_api_key and button_ai_show_api_key. Starts false.
        /// </summary>
        public bool ai_api_key_showen = false;

        /// <summary>
        /// Null until assigned. X509Certificate2 implements IDisposable, so a certificate stored
        /// here keeps its underlying handle until it is disposed. Replacing the reference without
        /// disposing the old one leaves that release to finalisation.
        /// </summary>
        private X509Certificate2 api_lan_certificate = null;


        /// <summary>
        /// Type from the OmniRig COM library. The engine object exposes two rigs, Rig1 and Rig2,
        /// and a reference held here keeps that COM object alive for as long as the form holds it.
        /// </summary>
        private OmniRigX OmniRigEngine;
        /// <summary>
        /// An OmniRig rig interface. It can point at either of the engine's two rigs, and it is
        /// null until assigned, so any member access on it before then throws
        /// NullReferenceException.
        /// </summary>
        private RigX Rig;

        /// <summary>
        /// Not initialised, so it reads 0 until set. OmniRig names its rigs Rig1 and Rig2, so 0
        /// does not match either of them.
        /// </summary>
        private int omnirig_rig_number;

        /// <summary>
        /// A separate int from omnirig_rig_number, also 0 by default. The two can hold different
        /// values at the same time, because no shown code ties them together.
        /// </summary>
        private int CurrentRigNo;

        /// <summary>
        /// Container that can hold non-visual components. It is null until something creates it.
        /// </summary>
        private IContainer components;
        private Button button_config_save;
        /// <summary>
        /// Comes from System.DirectoryServices, which queries LDAP directories. It is a component,
        /// so disposing it releases its search resources.
        /// </summary>
        private DirectorySearcher directorySearcher1;
        /// <summary>
        /// DirectoryEntry is an LDAP directory node from the same namespace. It is IDisposable and
        /// keeps a binding to the directory until disposed.
        /// </summary>
        private DirectoryEntry directoryEntry1;
        /// <summary>
        /// Holds the settings pages. Sixteen TabPage fields are declared in this class: rig,
        /// logging, vara, qso, cq_beacon, misc, dxcluster, gps, emcomm, email, cluster, ai, bbs,
        /// keys, pactor and ale.
        /// </summary>
        private TabControl settings_tabs;
        private TabPage tab_rig;
        /// <summary>
        /// rigctld endpoint entered as two text boxes. The port arrives as text, so it must be
        /// parsed before use. TcpClient accepts ports 0 to 65535, so 4532 is valid, while 65536
        /// makes Connect throw ArgumentOutOfRangeException.
        /// </summary>
        private GroupBox groupbox_hamlib_rigctld;
        private TextBox textbox_hamlib_rigctld_tcp_port;
        private TextBox textbox_hamlib_rigctld_tcp_host;
        private Label label5;
        private Label label7;
        /// <summary>
        /// flrig endpoint, again a host and a port typed as free text. The same 0 to 65535 port
        /// range applies if it is used with TcpClient.
        /// </summary>
        private GroupBox groupbox_flrig;
        private TextBox textbox_flrig_port;
        private TextBox textbox_flrig_host;
        private Label label9;
        private Label label34;
        private Label label_cat_freq_control;
        /// <summary>
        /// Serial DTR/RTS keying: one combo picks the port, the other the line type. SerialPort
        /// exposes DtrEnable and RtsEnable as separate booleans, so each line is switched on its
        /// own.
        /// </summary>
        private GroupBox groupbox_dtr_rts;
        private ComboBox combobox_dtr_rts_type;
        private Label label19;
        private Label label18;
        private ComboBox combobox_dtr_rts_port_name;
        /// <summary>
        /// CAT link settings. Two radio buttons choose TCP host and port, or a COM port with its
        /// serial parameters, and both sets of inputs are declared together.
        /// </summary>
        private GroupBox groupbox_cat_configuration;
        private TextBox textbox_cat_tcp_port;
        private Label label_cat_tcp_port;
        private TextBox textbox_cat_tcp_host;
        private Label label_cat_tcp_host;
        /// <summary>
        /// Chooses the TCP path. textbox_cat_tcp_host and textbox_cat_tcp_port beside it hold free
        /// text that has to be parsed.
        /// </summary>
        private RadioButton radiobutton_cat_tcp;
        private RadioButton radiobutton_cat_comport;
        private ComboBox combobox_port_rts;
        private Label label_rts;
        private ComboBox combobox_port_dtr;
        private Label label_dtr;
        /// <summary>
        /// Serial parameters for CAT, written with a capital C: name, stop bits, data bits, parity
        /// and baud. SerialPort defaults are 9600 baud, no parity, 8 data bits and one stop bit. It
        /// accepts data bits from 5 to 8 only, and StopBits.None throws ArgumentOutOfRangeException
        /// when assigned.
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
        /// Rich text box for the output of a CAT test, next to label_cat_test_error_log.
        /// RichTextBox keeps its whole text in memory, so long runs grow it without limit unless it
        /// is cleared.
        /// </summary>
        private RichTextBox richtextbox_test_log;
        private Label label_cat_test_error_log;
        /// <summary>
        /// PTT method selection. The radio buttons declared here are none, CAT, DTR/RTS, OmniRig,
        /// flrig and hamlib, and a pactor option is declared near the end of the class. There are
        /// also a rig combo and on/off buttons for testing.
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
        /// Frequency control choices mirror the PTT ones: none, CAT, OmniRig, flrig, hamlib, and
        /// pactor declared further down. This group also holds the read interval, the offset in Hz,
        /// the antenna tuner, the USB mode and a manual set button.
        /// </summary>
        private GroupBox groupbox_frequency_control;
        private RadioButton radiobutton_freq_ctl_hamlib;
        private ComboBox combobox_antenna_tuner;
        private Label label_what_is_antenna_tuner;
        private Label label_antenna_tuner;
        /// <summary>
        /// Offset in hertz held as text, so it must be parsed before any arithmetic. For example,
        /// "-50" becomes the integer -50 under int.Parse, while "50.5" throws FormatException
        /// there.
        /// </summary>
        private TextBox textbox_frequency_offset_hz;
        private Label label_what_is_freq_offset;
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
        /// OmniRig options: the VFO combo and the rig-number combo. The rig number relates to the
        /// engine's Rig1 and Rig2 properties.
        /// </summary>
        private GroupBox groupbox_omnirig;
        private ComboBox combobox_omnirig_vfo;
        private Label label15;
        private ComboBox combobox_omnirig_number;
        private Label label_omnirig_rig_number;
        private TabPage tab_logging;
        private TabPage tab_vara;
        private Label label_download_cat_file;
        /// <summary>
        /// PSK Reporter options: upload and self-report checkboxes, plus a text box for a custom
        /// link.
        /// </summary>
        private GroupBox groupbox_pskreporter;
        private Label label_pskreporter_upload;
        private Label label_pskreporter_upload_self_report;
        private CheckBox checkbox_pskreporter_self_report;
        private TextBox textbox_pskreport_custom_link;
        private CheckBox checkbox_pskreporter_upload;
        private Label label_custom_map;
        private Label label_pskreport_custom_link;
        /// <summary>
        /// Logging destinations: an ADIF file path, a submode combo and a primary logger app with
        /// IP and port. A second logger app with its own IP and port is declared further down, so
        /// two targets can be configured independently.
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
        /// VARA modem type selector. It heads the modem block that follows: main host, main, KISS
        /// and monitor ports, and main and monitor executable paths.
        /// </summary>
        private Label label_vara_modem_type;
        private ComboBox combobox_vara_modem_type;
        private Label label_vara_file_path;
        private GroupBox groupbox_vara_modem_configuration;
        private Label label_start_modem_help;
        private CheckBox checkbox_start_vara_modem;
        private Label label24;
        /// <summary>
        /// The host and the three port boxes are plain text. Each port needs parsing and, for
        /// TcpClient, a value from 0 to 65535.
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
        private TabPage tab_qso;
        /// <summary>
        /// VMail options: parking and relay notifications.
        /// </summary>
        private GroupBox groupbox_vmail;
        private Label label_allow_parking;
        private Label label_send_relay_notifications;
        private CheckBox checkbox_allow_parking;
        private CheckBox checkbox_send_relay_notifications;
        /// <summary>
        /// QSO behaviour toggles: history loading, typing suppression at low SNR, auto QSY, info
        /// requests, pings, non-ham callsigns, last-heard peeking, distance units and idle timers.
        /// </summary>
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
        /// Block list entered as free text. Splitting and case handling are left to whatever reads
        /// Text, so "AB1C" and "ab1c" are distinct strings until normalised.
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
        /// CQ and beacon options: slot size in Hz, digipeat path, slot wait seconds, beacon
        /// interval and the option to skip the slot selector.
        /// </summary>
        private TabPage tab_cq_beacon;
        private GroupBox groupbox_beacon_cqs;
        private Label label_what_is_load_last_heard_history;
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
        private TabPage tab_misc;
        private TabPage tab_dxcluster;
        /// <summary>
        /// DX cluster upload credentials and endpoint. The host, port, username and password are
        /// plain text boxes, and a test button sits with them.
        /// </summary>
        private GroupBox groupbox_dx_cluster_uploads;
        private Button button_dxcluster_test;
        private CheckBox checkbox_dxcluster_enabled;
        private TextBox textbox_dxcluster_password;
        private Label label_dxcluster_password;
        private TextBox textbox_dxcluster_username;
        private Label label_dxcluster_username;
        private Label label_dxcluster_host;
        private TextBox textbox_dxcluster_port;
        private TextBox textbox_dxcluster_host;
        private Label label_dxcluster_port;
        private Label label_dxcluster_password_help;
        /// <summary>
        /// Path finder options, with a checkbox to show the user's own path finders only.
        /// </summary>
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
        /// GPS page. It repeats the serial parameter set (Combobox_gps_*) with the same SerialPort
        /// limits: data bits 5 to 8, and StopBits.None rejected.
        /// </summary>
        private TabPage tab_gps;
        private GroupBox groupbox_gps;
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
        /// Miscellaneous switches: update checks, Linux compatible mode, debug mode and treating
        /// all listed frequencies as CF.
        /// </summary>
        private GroupBox groupbox_misc;
        private Label label_linux_installation_guide;
        private CheckBox checkbox_check_for_updates;
        private Label label_linux_compatible_mode;
        private CheckBox checkbox_linux_compatible_mode;
        private Label label_debug_mode;
        private CheckBox checkbox_debug_mode;
        private Label label_consider_all_freq_list_as_cf;
        private CheckBox checkbox_consider_all_freq_list_as_cf;
        /// <summary>
        /// EmComm page: SNR and call ID sending, last-connections peeking, automatic file approval,
        /// callsign dropdown sources and QSY broadcast notices.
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
        /// Backup options: a directory text box, a retention count combo, an automatic toggle, a
        /// manual button and a progress label.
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
        /// <summary>
        /// QSL card options: an image path, a directory, a default message and a preview box.
        /// PictureBox.Image holds an Image, which is IDisposable, so replacing it leaves disposal
        /// of the old image to the caller.
        /// </summary>
        private GroupBox groupbox_qsl_card;
        private TextBox textbox_qsl_card_directory;
        private Label label_qsl_card_directory;
        private TextBox textbox_qsl_card_image;
        private Label label_qsl_card_image;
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
        /// Email gateway page, with separate SMTP and IMAP groups as well as gateway-wide options.
        /// </summary>
        private TabPage tab_email;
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
        private ComboBox combobox_logger_app_secondary;
        private Label label_send_log_to_secondary;
        private Label label2;
        private Label label3;
        private TextBox textbox_logger_app_ip_secondary;
        private TextBox textbox_logger_app_port_secondary;
        /// <summary>
        /// Outgoing mail settings. The server, port, username and password are text boxes, the
        /// timeout and retry limit are combos, and a TLS checkbox and test-send button are
        /// included.
        /// </summary>
        private GroupBox groupbox_email_gateway_smtp_conf;
        private Label label_smtp_server;
        private Label label_smtp_password;
        private TextBox textbox_smtp_password;
        private ComboBox combobox_smtp_timeout_seconds;
        private TextBox textbox_email_smtp_server;
        private TextBox textbox_smtp_port;
        private Label label_smtp_timeout_seconds;
        private Label label_smtp_port;
        /// <summary>
        /// The SMTP group has a TLS checkbox and the IMAP group an SSL checkbox, so each direction
        /// carries its own encryption flag.
        /// </summary>
        private CheckBox checkbox_enable_tls;
        private Button button_smtp_password_show;
        private Label label_email_what_is_retries_limit;
        private Label label_smtp_retries_limit;
        private ComboBox combobox_smtp_retries_limit;
        /// <summary>
        /// Gateway behaviour: enable, beacon announcement, callsign-limited access, auto relay, the
        /// gateway address and the default reply-to.
        /// </summary>
        private GroupBox groupbox_email_gateway;
        private Label label_email_gateway_announce_via_beacons;
        private CheckBox checkbox_email_gateway_announce_via_beacons;
        private CheckBox checkbox_email_enable_email_gateway;
        private Label label_email_how_to_setup_smtp_server;
        private Label label_email_what_is_my_email_address;
        private Label label_email_what_is_limit_access_to;
        private TextBox textbox_email_limit_access_to_callsigns_list;
        private CheckBox checkbox_email_limit_access_to_callsigns;
        private Label label_smtp_from_email_address;
        private Label label_send_test_email_status;
        private TextBox email_gateway_address;
        private Button button_email_send_test_email;
        /// <summary>
        /// Incoming mail settings: server, port, username, password, timeout and polling interval,
        /// plus a receive test. Like SMTP, the port is text that must parse to 0 to 65535.
        /// </summary>
        private GroupBox groupbox_email_gateway_imap_conf;
        private Label label_imap_server;
        private Label label_imap_password;
        private TextBox textbox_imap_password;
        private ComboBox combobox_imap_timeout_seconds;
        private TextBox textbox_email_imap_server;
        private TextBox textbox_imap_port;
        private Label label_imap_timeout_seconds;
        private Label label_imap_port;
        private Button button_imap_password_show;
        private Label label_receive_test_email_status;
        private Button button_email_receive_test_email;
        private CheckBox checkbox_enable_ssl;
        private CheckBox checkbox_email_gateway_enable_incoming_emails;
        private Label label_email_what_is_enable_incoming_emails;
        private ComboBox combobox_imap_polling_interval;
        private Label label_imap_polling_interval;
        /// <summary>
        /// Cluster page: instance number and name, counters refresh rate, PTT lock, email gateway
        /// handler, broadcast bridge, database busy timeout and GPS mode.
        /// </summary>
        private TabPage tab_cluster;
        private GroupBox groupbox_cluster;
        private CheckBox checkbox_cluster_enabled;
        private Label label_what_is_cluster_enabled;
        private Label label_what_is_cluster_instance_number;
        private ComboBox combobox_cluster_instance_number;
        private Label label_what_is_cluster_counters_refresh_rate_sec;
        private ComboBox combobox_cluster_counters_refresh_rate_sec;
        private CheckBox checkbox_cluster_ptt_lock;
        private Label label_what_is_cluster_ptt_lock;
        private CheckBox checkbox_cluster_email_gateway_handler;
        private Label label_what_is_cluster_email_gateway_handler;
        private Label label_cluster_counters_refresh_rate_sec;
        private Label label_cluster_instance_number;
        private Label label_port_wait_time_ms;
        /// <summary>
        /// Port wait time in milliseconds chosen from a combo, so the selected item's text still
        /// has to become a number before it can serve as a delay.
        /// </summary>
        private ComboBox combobox_port_wait_time_ms;
        private Label label_what_is_port_wait_time_ms;
        private Label label_imap_username;
        private TextBox textbox_imap_username;
        private Label label_smtp_username;
        private TextBox textbox_smtp_username;
        private Label label_show_tips;
        private CheckBox checkbox_show_tips;
        private Label what_is_checkbox_emcomm_qsy_notify_via_broadcast;
        private CheckBox checkbox_emcomm_qsy_notify_via_broadcast;
        private TextBox textbox_qsl_card_default_message;
        private Label label_qsl_default_message;
        private Label label_what_is_show_my_cqs_and_beacons;
        private CheckBox checkbox_show_my_cqs_and_beacons;
        /// <summary>
        /// AI gateway page: API key, model name, response size limit, timeout, chat context,
        /// per-QSO interaction limit, callsign list, translation language and prompt customisation.
        /// </summary>
        private TabPage tab_ai;
        private GroupBox groupbox_ai_gateway;
        private Label label1;
        private TextBox textbox_ai_api_key;
        private Label label_ai_api_key;
        private Label label_ai_response_size_limit_characters;
        private ComboBox combobox_ai_response_size_limit_characters;
        private Label label_ai_what_is_enable_gateway;
        private CheckBox checkbox_ai_enable_gateway;
        private PictureBox picturebox_acie;
        private Button button_ai_show_api_key;
        private Label label_ai_what_is_api_key;
        private CheckBox checkbox_ai_enable_chat_context;
        private Label label_ai_what_is_enable_chat_context;
        private GroupBox groupbox_ai_limitations;
        private Label label_ai_what_is_limit_interactions_per_qso;
        private ComboBox combobox_ai_limit_interactions_per_qso;
        private Label label_ai_limit_interactions_per_qso;
        private Label label_ai_what_is_limit_response_characters;
        private Label label_ai_what_is_limit_access_to_callsigns_list;
        private CheckBox checkbox_ai_limit_access_to_callsigns_list;
        private Label label_ai_test_status;
        private Button button_ai_test_api;
        private Label label_how_to_setup_a_varac_cluster;
        private Label label_ai_how_to_setup_an_ai_gateway;
        /// <summary>
        /// BBS options: a directory with an open button, enable, callsign-limited access and beacon
        /// announcement.
        /// </summary>
        private TabPage tab_bbs;
        private GroupBox groupbox_bbs;
        private Button button_bbs_open_dir;
        private Label label_bbs_what_is_bbs_dir;
        private TextBox textbox_bbs_directory;
        private Label label_bbs_dir;
        private Label label_bbs_what_is_enable_bbs;
        private CheckBox checkbox_bbs_enabled;
        private Label label_bbs_what_is_limit_access_to_callsigns_list;
        private TextBox textbox_bbs_limit_access_to_callsigns_list;
        private CheckBox checkbox_bbs_limit_access_to_callsigns_list;
        private TextBox textbox_ai_limit_access_to_callsigns_list;
        private CheckBox checkbox_ai_gateway_announce_via_beacons;
        private Label label_ai_gateway_announce_via_beacons;
        private ComboBox combobox_ai_api_timeout_sec;
        private Label label_ai_api_timeout_sec;
        private Label label_what_is_read_frequency_every_few_seconds;
        private Label label_what_is_load_last_frequency;
        private PictureBox picturebox_safie;
        /// <summary>
        /// Keys page, holding separate diploma and license groups, each with a code box and a
        /// status box.
        /// </summary>
        private TabPage tab_keys;
        private GroupBox groupbox_diploma;
        private Label label_about_diplomas;
        private TextBox textbox_diploma_code;
        private Label label_diploma_code;
        private TextBox textbox_diploma_status;
        private Label label_diploma_status;
        private Label label_bbs_announce_via_beacons;
        private CheckBox checkbox_bbs_announce_via_beacons;
        private CheckBox checkbox_announce_diploma;
        private Button button_diploma_varac_school;
        private Label label_what_is_diploma_announce_via_beacons;
        private GroupBox groupbox_license;
        private TextBox textbox_license_status;
        private Label label_license_status;
        private TextBox textbox_license_code;
        private Label label_license_code;
        /// <summary>
        /// Adds pactor to the PTT choices in groupbox_ptt_configuration, alongside the six radio
        /// buttons declared there.
        /// </summary>
        private RadioButton radiobutton_ptt_pactor;
        /// <summary>
        /// Adds pactor to the frequency control radio buttons declared in
        /// groupbox_frequency_control.
        /// </summary>
        private RadioButton radiobutton_freq_ctl_pactor;
        private Button button_open_qsl_dir;
        private Button button_open_backup_dir;
        private GroupBox groupbox_hamplay;
        private Label label_what_is_suppress_hamplay_move_packets_from_data_stream;
        private CheckBox checkbox_hamplay_suppress_move_packets_from_datastream;
        private Label label_what_is_enable_hamplay;
        private CheckBox checkbox_hamplay_enabled;
        /// <summary>
        /// Pactor page. Its connectivity group again offers TCP or COM port, with the full serial
        /// parameter set and the same SerialPort limits as the CAT group.
        /// </summary>
        private TabPage tab_pactor;
        private GroupBox groupbox_pactor_modem_connectivity;
        private Label label_what_is_pactor_port_wait_time_ms;
        private ComboBox combobox_pactor_port_wait_time_ms;
        private Label label_pactor_port_wait_time_ms;
        private TextBox textbox_pactor_tcp_port;
        private Label label_pactor_tcp_port;
        private TextBox textbox_pactor_tcp_host;
        private Label label_pactor_tcp_host;
        private RadioButton radiobutton_pactor_tcp;
        private RadioButton radiobutton_pactor_comport;
        private ComboBox combobox_pactor_port_rts;
        private Label label_pactor_rts;
        private ComboBox combobox_pactor_port_dtr;
        private Label label_pactor_dtr;
        private ComboBox combobox_pactor_port_name;
        private ComboBox combobox_pactor_port_stop_bits;
        private ComboBox combobox_pactor_port_data_bits;
        private Label label_pactor_baud_rate;
        private ComboBox combobox_pactor_port_parity;
        private Label label_pactor_port_number;
        private ComboBox combobox_pactor_port_baudrate;
        private Label label_pactor_parity;
        private Label label_pactor_stop_bits;
        private Label label_pactor_data_bits;
        private CheckBox checkbox_log_pactor_commands;
        private TextBox textbox_log_pactor_commands;
        private Label label_what_is_log_pactor_commands;
        private Label lable_remember_pactor_audio_level_per_band;
        private CheckBox checkbox_remember_pactor_audio_level_per_band;
        private Label label_pactor_is_currently_connected;
        private Label label_what_is_pactor_maximum_packet_retries;
        private ComboBox combobox_pactor_maximum_packet_retries;
        private Label label_pactor_maximum_packet_retries;
        private Label label_what_is_pactor_cw_id;
        private CheckBox checkbox_pactor_cw_id;
        /// <summary>
        /// Rig control through the pactor modem: control type, rig model, rig baud rate, TTL
        /// checkbox and an ICOM address text box.
        /// </summary>
        private GroupBox groupbox_pactor_rig_control;
        private Label label_pactor_rig_baud_rate;
        private ComboBox combobox_pactor_rig_port_baudrate;
        private Label label_pactor_rig_control_type;
        private ComboBox combobox_pactor_rig_control_type;
        private Label label_pactor_rig_model;
        private ComboBox combobox_pactor_rig_freq_ctl;
        private Label label_what_is_pactor_rig_control_type;
        private CheckBox checkbox_pactor_rig_ttl;
        private ComboBox combobox_pactor_rig_model;
        private Label label_pactor_rig_direct_notice;
        private Label label_ptt_controled_by_modem_note;
        /// <summary>
        /// Modem configuration: maximum level, auto long path distance, robust connect, debug mode,
        /// encryption, retries, CW ID, TX and CS delays, DCD sensitivity, CRC host mode and
        /// protocol choices.
        /// </summary>
        private GroupBox groupbox_pactor_modem_configuration;
        private Label label_what_is_pactor_rig_ttl;
        private Label label_pactor_maximum_pactor_level;
        private ComboBox combobox_pactor_maximum_pactor_level;
        private Label label_what_is_pactor_maximum_pactor_level;
        private Label label_what_is_auto_long_path;
        private Label label_pactor_auto_long_path_miles;
        private ComboBox combobox_pactor_auto_long_path_miles;
        private CheckBox checkbox_pactor_auto_long_path;
        private Label label_what_is_robust_connect;
        private CheckBox checkbox_pactor_robust_connect;
        private Label label_what_is_pactor_debug_modem_mode;
        private Label label_debug_modem_level;
        private ComboBox combobox_pactor_debug_modem_mode;
        private Label label_pactor_encryption_method;
        private ComboBox combobox_pactor_encryption_method;
        private Label label_what_is_pactor_encryption_method;
        private Button button_pactor_encryption_show_key;
        /// <summary>
        /// Key shown as text. textbox_pactor_encryption_key and
        /// label_pactor_encryption_key_characters_count are separate fields, so the count is only
        /// as current as the last update to the label.
        /// </summary>
        private TextBox textbox_pactor_encryption_key;
        private Label label_pactor_encryption_key;
        private Label label_pactor_encryption_key_characters_count;
        private TextBox textbox_pactor_rig_icom_address;
        private Label label_pactor_rig_icom_address;
        private CheckBox checkbox_pactor_quick_disconnect;
        private Label label_what_is_pactor_quick_disconnect;
        private GroupBox groupbox_ai_misc;
        private Label label_ai_what_is_translate_language;
        private ComboBox combobox_ai_translate_language;
        private Label label_ai_translate_language;
        private Button button_ai_check_api_limits;
        private TabPage tab_ale;
        private GroupBox groupbox_ale_general;
        private CheckBox checkbox_ale_enabled;
        private Label label_ale_what_is_ale;
        private ComboBox combobox_pactor_tx_delay_ms;
        private Label label_pactor_tx_delay_ms;
        private ComboBox combobox_pactor_cs_delay_ms;
        private Label label_pactor_cs_delay_ms;
        private Label label_what_is_pactor_tx_delay_ms;
        private Label label_what_is_pactor_cs_delay_ms;
        private Label label_what_is_email_gateway_default_reply_to;
        private ComboBox combobox_email_gateway_default_reply_to;
        private Label label_email_gateway_default_reply_to;
        private CheckBox checkbox_pactort_crc_hostmode;
        private Label label_what_is_pactor_crc_hostmode;
        private ComboBox combobox_pactor_beacon_cq_protocol;
        private Label label_pactor_beacon_cq_protocol;
        private Label label_what_is_pactor_beacon_cq_protocol;
        private Label label_pactor_dcd_sensitivity;
        private ComboBox combobox_pactor_dcd_sensitivity;
        private Label label_what_is_pactor_dcd_sensitivity;
        private CheckBox checkbox_pactor_load_last_use_link_settings_when_connecting;
        private Label label_what_is_pactor_load_last_use_link_settings_when_connecting;
        private Label label_what_is_ai_model_name;
        private TextBox textbox_ai_model_name;
        private Label label_ai_model_name;
        private ComboBox combobox_pactor_broadcast_protocol;
        private Label label_pactor_broadcast_protocol;
        private Label label_what_is_pactor_broadcast_protocol;
        private CheckBox checkbox_pactor_accept_mid_link_pactor_level_change;
        private CheckBox checkbox_pactor_show_on_air_traffic;
        private Label label_what_is_pactor_show_on_air_traffic;
        private GroupBox groupbox_ai_customization;
        private Label what_is_ai_customize_prompt;
        private TextBox textbox_ai_customize_prompt;
        private Label label_ai_customize_prompt;
        /// <summary>
        /// Free-text commands sent on modem exit. The box holds whatever the user typed, so any
        /// line splitting happens wherever Text is read.
        /// </summary>
        private TextBox textbox_pactor_modem_exit_commands;
        private Label label_pactor_modem_exit_commands;
        private Label label_what_is_pactor_modem_exit_commands;
        /// <summary>
        /// PstRotator endpoint with host and port text boxes, an auto-rotate mode combo and an
        /// optional default azimuth text box.
        /// </summary>
        private GroupBox groupbox_pstrotator;
        private CheckBox checkbox_pstrotator_enabled;
        private Label label_pstrotator_port;
        private Label label_pstrotator_host;
        private TextBox textbox_pstrotator_port;
        private TextBox textbox_pstrotator_host;
        private Label label_what_is_pstrotator_auto_rotate;
        private ComboBox combobox_pstrotator_auto_rotate;
        private Label label_pstrotator_auto_rotate;
        /// <summary>
        /// Azimuth held as text. A compass bearing covers 0 to 359 degrees, so 360 names the same
        /// direction as 0.
        /// </summary>
        private TextBox textbox_pstrotator_default_azimuth;
        private Label label_what_is_pstrotator_default_azimuth;
        private CheckBox checkbox_pstrotator_default_azimuth_enabled;
        private Label label_mid_link_qsy_snr_threshold;
        private Label label_what_is_mid_link_qsy_snr_threshold;
        private ComboBox combobox_mid_link_qsy_snr_threshold;
        private CheckBox checkbox_ale_skip_connect_approval;
        private Label label_what_is_ale_skip_connect_approval;
        private Label label_cluster_db_busy_timeout_sec;
        private Label label_what_is_cluster_db_busy_timeout_sec;
        private ComboBox combobox_cluster_db_busy_timeout_sec;
        private GroupBox groupbox_map;
        private Label label_whai_is_map_open_on_startup;
        private CheckBox checkbox_map_open_on_startup;
        private CheckBox checkbox_pactor_modem_panel_open_on_startup;
        private Label label_what_is_pactor_modem_panel_open_on_startup;
        private Label label_cluster_instance_name;
        private TextBox textbox_cluster_instance_name;
        private Label label_what_is_cluster_instance_name;
        private Label label_cluster_gps_mode;
        private Label label_what_is_cluster_gps_mode;
        private ComboBox combobox_cluster_gps_mode;
        private Label label_vmail_attachments_dir;
        private TextBox textbox_vmail_attachments_dir;
        private Label label_what_is_vmail_attachments_dir;
        private Label label_what_is_ask_before_closing;
        private CheckBox checkbox_ask_before_closing;
        /// <summary>
        /// Local API settings: enable, port, token with regenerate and copy buttons, plus a LAN
        /// port with a certificate text box and export, copy and QR buttons.
        /// </summary>
        private GroupBox groupbox_api;
        private Label label_what_is_api_enabled;
        private CheckBox checkbox_api_enabled;
        private TextBox textbox_api_port;
        private Label label_api_port;
        /// <summary>
        /// Token stored in a plain text box, so its Text is readable by any code holding the
        /// control reference.
        /// </summary>
        private TextBox textbox_api_token;
        private Label label_api_token;
        private Button button_api_token_regenerate;
        private Button button_api_token_copy;
        private TextBox textbox_api_certificate;
        private Label label_api_certificate;
        /// <summary>
        /// LAN port as text, separate from textbox_api_port, so the two listeners can be given
        /// different numbers such as 8080 and 8443.
        /// </summary>
        private TextBox textbox_api_lan_port;
        private Label label_api_lan_port;
        private Label label_what_is_api_lan_enabled;
        private CheckBox checkbox_api_lan_enabled;
        private Button button_api_certificate_export;
        private Button button_api_qr;
        private Button button_api_certificate_copy;
        private Label what_is_checkbox_emcomm_vmail_urgent_by_default;
        private CheckBox checkbox_emcomm_vmail_urgent_by_default;
        private Label label_api_ask_for_api_kit;
        private CheckBox checkbox_cluster_broadcast_bridge;
        private Label label_what_is_cluster_broadcast_bridge;
        /// <summary>
        /// Auto restart limits follow for VARA and then pactor, each a combo with its own what_is
        /// label, so the two modems keep independent limits.
        /// </summary>
        private Label label_vara_auto_restart_limit;
        private ComboBox combobox_vara_auto_restart_limit;
        private Label what_is_vara_auto_restart_limit;
        private Label label_pactor_auto_restart_limit;
        /// <summary>
        /// Pactor counterpart of combobox_vara_auto_restart_limit. It is declared separately, so
        /// changing one leaves the other's selection as it was.
        /// </summary>
        private ComboBox combobox_pactor_auto_restart_limit;
        private Label what_is_pactor_auto_restart_limit;
    }
}
