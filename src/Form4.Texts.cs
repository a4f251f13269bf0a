/*
 * Holds Form4's fixed user-facing wording: status and button labels, plus a long run of paired
 * header and details texts that explain each setting. It also holds a few rig-control fields, two
 * unopened SerialPort objects and the ini path. Every field is set by an initializer, and
 * initializers run on each construction before the constructor body. So texts that join
 * VarAC.software_name or VarAC.ai_agent_name take whatever those members hold at that moment. The
 * constructor then replaces the default ini name with the caller's path and only afterwards builds
 * the controls. Most texts are public and one middle block is private to the class; no text is
 * read by code here.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using CookComputing.XmlRpc;
using System.IO;
using System.Linq;
using System.Runtime.ConstrainedExecution;

namespace VarAC
{
    public partial class Form4 : Form
    {
        /// <summary>
        /// These start as empty strings rather than null, so comparing or concatenating them before
        /// a method is chosen does not throw NullReferenceException.
        /// </summary>
        public string ptt_method = "";
        /// <summary>
        /// Like ptt_method it starts as "", so string.IsNullOrEmpty(freq_method) is true until a
        /// value is assigned. The empty start only guarantees a non-null string, not a usable
        /// choice.
        /// </summary>
        public string freq_method = "";
        /// <summary>
        /// Public and mutable, so any code that holds the Form4 can change it at any time. The
        /// empty start says nothing about whether the value is valid.
        /// </summary>
        public string cat_control_method = "";
        /// <summary>
        /// Kept apart from cat_control_method, so the two can hold different choices at the same
        /// time. Both begin as the same empty text.
        /// </summary>
        public string pactor_control_method = "";

        /// <summary>
        /// A per-instance flag that starts true. Each new Form4 begins with it set, whatever an
        /// earlier instance did with its own copy.
        /// </summary>
        public bool first_load = true;

        /// <summary>
        /// Constructing a SerialPort does not open it. It starts with the class defaults (COM1,
        /// 9600 baud, 8 data bits, no parity, one stop bit) until PortName and the other settings
        /// are assigned. Because it is a separate object from 'port', it can be pointed at a
        /// different COM name. Windows grants a COM port to one open handle at a time, so opening
        /// both objects on the same name makes the second Open throw UnauthorizedAccessException.
        /// </summary>
        public SerialPort dtr_rts_port = new SerialPort();
        /// <summary>
        /// Created unopened with the same defaults as dtr_rts_port. A new pair is made for every
        /// Form4 instance, whether or not rig control is ever configured. SerialPort is
        /// IDisposable, so whoever opens a port also holds an OS handle until it is closed or
        /// disposed.
        /// </summary>
        public SerialPort port = new SerialPort();

        /// <summary>
        /// Only the starting value: a bare file name with no directory, built from
        /// VarAC.software_name when the form is constructed. The constructor always overwrites it
        /// with its argument.
        /// </summary>
        public string varac_ini_file = VarAC.software_name + ".ini";

        /// <summary>
        /// The button label switches between these two texts. Each is its own field, so either can
        /// be changed without touching the other.
        /// </summary>
        public string button_password_show = "SHOW";
        /// <summary>
        /// The two labels are ordinary instance fields, not constants. They can be swapped for
        /// other wording at run time, and a change in one form leaves other Form4 instances
        /// untouched.
        /// </summary>
        public string button_password_hide = "HIDE";

        /// <summary>
        /// A plain literal with no software_name in it, so every instance gets exactly the same
        /// text. The trailing ellipsis marks the unfinished state.
        /// </summary>
        public string text_backup_in_progress = "Backup in progress...";
        /// <summary>
        /// Has no ellipsis, unlike the in-progress text, so the two states read differently when
        /// shown in the same place.
        /// </summary>
        public string text_backup_completed = "Backup completed";

        /// <summary>
        /// The send and receive test labels use their own fields even where the text is the same
        /// ("SUCCESS", "FAILED"), so one can be reworded without changing the other.
        /// </summary>
        public string label_send_test_email_status_sending = "SENDING...";
        /// <summary>
        /// Upper case like SENDING... above. The three send labels together cover one test attempt
        /// from its start to either outcome.
        /// </summary>
        public string label_send_test_email_status_success = "SUCCESS";
        /// <summary>
        /// A bare FAILED with no cause given, unlike the AI failure text below, which names a place
        /// to look.
        /// </summary>
        public string label_send_test_email_status_failed = "FAILED";

        /// <summary>
        /// The receive test starts with CONNECTING... rather than SENDING..., so its first label
        /// differs from the send test's even though its last two words match.
        /// </summary>
        public string label_receive_email_test_status_connecting = "CONNECTING...";
        public string label_receive_email_test_status_success = "SUCCESS";
        public string label_receive_email_test_status_failed = "FAILED";

        /// <summary>
        /// Opens the AI test sequence. It is followed by either the success text or the failure
        /// text that points at the key.
        /// </summary>
        public string label_ai_test_status_testing = "TESTING...";
        /// <summary>
        /// The failure text always points to the API key, whatever the actual cause of the failed
        /// test was.
        /// </summary>
        public string label_ai_test_status_failed = "FAILED. CHECK API KEY.";
        /// <summary>
        /// Declared after the failure text, unlike the send and receive groups where success comes
        /// first. Each initializer is a separate literal, so the order changes nothing.
        /// </summary>
        public string label_ai_test_status_success = "SUCCESS";



        // ---------
        // Messages
        // ---------
        public string messagebox_what_is_frequency_offset_header = "What is frequency offset?";
        /// <summary>
        /// Texts that concatenate VarAC.software_name are built once, when each Form4 is
        /// constructed. A later change to software_name appears only in forms created after it. The
        /// \n breaks are placed by hand to wrap lines inside a message box, so rewording a text
        /// means placing them again. The offset may be negative (the text itself gives -200), and 0
        /// is the documented value that turns the feature off.
        /// </summary>
        public string messagebox_what_is_frequency_offset_details = "Some RIGs VFOs are not well calibrated and has a certain offset (drift)\nfrom the real frequency.\n\nSet this offset in Hz (ex: 200 or -200) and every time " + VarAC.software_name + " will change\nyour RIG frequency, it will adjust it according to your offset.\n\nSet to '0' (zero) to disable this features.\n\nPLEASE NOTE:\nIf you enable this feature, disable the ‘Read frequency’ checkbox so\n" + VarAC.software_name + " will not read your RIG offset frequency, which will mess with the\n" + VarAC.software_name + " ability to perform its tasks.";

        /// <summary>
        /// This header is a fixed literal, while the matching details text opens with software_name
        /// and so is built again for each instance.
        /// </summary>
        public string messagebox_what_is_antenna_tuner_header = "What is antenna tuner?";
        /// <summary>
        /// This text contains typographic quotes (‘ ’). The source must stay saved in an encoding
        /// that keeps them, or they show up as replacement characters. The file name the user is
        /// told to edit is software_name followed by "_cat_commands.ini", and the key named is
        /// 'AntennaTuner='. Both are plain text here, so renaming the file or key has to be
        /// repeated in this help.
        /// </summary>
        public string messagebox_what_is_antenna_tuner_details = VarAC.software_name + " can activate your antenna tuner option on your rig when you\nchange frequencies.\n\nThis option is available only to users who control their Rig using\ndirect CAT control or through FLRig. OmniRig Does not provide with a\ntune option.\n\nIf your rig supports this option through CAT command but " + VarAC.software_name + " does\nnot provide you with this option, you can manually edit the\n‘" + VarAC.software_name + "_cat_commands.ini’ and add a CAT command to the ‘AntennaTuner=’\nparameter under your rig section.\nPlease notify us through the support forum so we can add it to all users.\n\nYou have 2 options:\nALWAYS: Tune every time you change frequency.\nBANDSKIP: Tune only if you change band.";

        /// <summary>
        /// The title carries the unit (ms) itself, so the title and the details text agree that the
        /// value is in milliseconds.
        /// </summary>
        public string messagebox_what_is_port_wait_time_ms_header = "What is port wait time (ms)?";
        /// <summary>
        /// Defines the setting as the wait before reading a rig reply, with raising it as the cure
        /// for bad frequency reads. Example: if a reply at a low baud rate arrives later than the
        /// current wait, the read comes too early and finds nothing. A larger value gives the reply
        /// time to arrive before the read.
        /// </summary>
        public string messagebox_what_is_port_wait_time_ms_details = "Do not modify unless necessary: Some CAT commands—like 'read frequency'—generate a response from the rig.\n\nOn certain radios or when using low baud rates, this response may take longer to arrive.\n\nThe 'Port wait time' setting defines how long (in milliseconds) " + VarAC.software_name + " will wait before attempting to read the rig's response.\n\nIf you notice issues with frequency readings, try increasing this value.";

        /// <summary>
        /// Concerns chats shown on linking. The datastream history and history-upon-connection
        /// texts further down cover different data and should not be confused with this one.
        /// </summary>
        public string messagebox_what_is_load_chat_history_upon_connection_header = "What is load chat history upon connection?";
        /// <summary>
        /// Describes showing earlier chats with the station just linked. It names no time window,
        /// unlike the datastream and broadcast history texts, which both state 24 hours.
        /// </summary>
        public string messagebox_what_is_load_chat_history_upon_connection_details = "If activated, upon linking to a station, the data stream will automatically display previous chats you've had with the connected station.\n\nThis allows you to conveniently refresh your memory with past correspondence and seamlessly resume the conversation from where you left off";

        /// <summary>
        /// The details text explains both what verbose SNR is and what the checkbox does, so this
        /// header only names the checkbox.
        /// </summary>
        public string messagebox_auto_accept_verbose_snr_header = "What is auto accept verbose SNR?";
        /// <summary>
        /// States that the SNR report goes out every minute. That rate is literal text, so a
        /// different report interval has to be copied here by hand.
        /// </summary>
        public string messagebox_auto_accept_verbose_snr_details = "Verbose SNR is a great tool to examine propagation during\na QSO by sharing an SNR report every minute.\n\nWhen your QSO partner sends a verbose SNR invitation, your\n" + VarAC.software_name + " can automatically accept it.\n\nThis is useful if you want to allow stations to perform SNR\ntests while you are away.";

        /// <summary>
        /// This pair and the show-my-path-finders pair below describe the same Path Find mechanism
        /// from two sides: answering calls, and filtering what is displayed.
        /// </summary>
        public string messagebox_allow_path_finder_header = "What is allow path finder?";
        /// <summary>
        /// Promises a reply only if the target was detected in the last 24 hours. A station last
        /// heard 25 hours ago would therefore not produce a reply, while one heard 23 hours ago
        /// would. The 24-hour window is literal text.
        /// </summary>
        public string messagebox_allow_path_finder_details = "If a station needs to send a VMail to another station but\ncannot establish a direct connection, it can initiate a\n'Path Find' call to check if any other stations have detected\nthe target station and can serve as relays for the VMail.\n\nBy enabling this functionality, your " + VarAC.software_name + " will respond to'\n'Path Find' calls if it has detected the target station within\nthe last 24 hours.";

        /// <summary>
        /// The single quotes around Is Typing are part of the string and appear in the title as
        /// written.
        /// </summary>
        public string messagebox_suppress_is_typing_in_low_snr_header = "What is suppress 'Is Typing' in low SNR?";
        /// <summary>
        /// Ties the suppression to a low SNR, which the text calls low/red, without giving a dB
        /// figure. No number in this text has to track a threshold.
        /// </summary>
        public string messagebox_suppress_is_typing_in_low_snr_details = "'Is typing' events brings a live experience into the chat.\nYet it comes with a price of extra data to be sent.\n\nIn the other sides does not copy you well (low/red SNR level)\nIt may spend precious QSO time sending this event. So " + VarAC.software_name + "\nWill not send 'Is Typing' events under low SNR levels.";

        /// <summary>
        /// The field name carries Hz, and the details give the default slot sizes in Hz, so the
        /// unit stays the same across title and text.
        /// </summary>
        public string messagebox_slot_size_hz_help_header = "What is slot size?";
        /// <summary>
        /// The 750 Hz and 2550 Hz slot sizes are quoted as fixed text and are not read from the
        /// modem or the settings.
        /// </summary>
        public string messagebox_slot_size_hz_help_details = "Slots are like channels around the calling frequency.\nto allow multiple QSOS to take place simultaneously.\n\nVARA HF default slot size is 750Hz and VARA SAT is 2550Hz.\nHowever, you can set your own slot size, but keep in mind\nThat your partners would need to use the same slot size\nOn their end.";

        /// <summary>
        /// Quotes the option name 'Start modem' in single quotes, as the audio-level header below
        /// quotes its own option. The space before the question mark shows as written.
        /// </summary>
        public string messagebox_start_modem_help_header = "What is 'Start modem' ?";
        /// <summary>
        /// Gives a modem running on a remote server as the reason to untick the box. The text joins
        /// software_name with no spaces around the + signs, but the result is the same string.
        /// </summary>
        public string messagebox_start_modem_help_details = "By default, "+VarAC.software_name+" will start the VARA modem locally before trying\nto connect it. \n\nBut in case you run the VARA modem on a remote server, then you\ncan disable this from happening by unchecking this box.";

        public string messagebox_remember_vara_audio_level_per_band_header = "What is 'remember vara audio level per band' ?";
        /// <summary>
        /// Says the per-band level is remembered by default, and that enabling the checkbox makes
        /// that stored level be applied on a band change. The Pactor text further down uses the
        /// same wording for that modem.
        /// </summary>
        public string messagebox_remember_vara_audio_level_per_band_details = "Different bands may necessitate varying VARA modem audio levels.\nBy default, "+VarAC.software_name+" retains the last audio (TUNE) level associated\nwith each operated band.\n\nEnabling this feature enables "+VarAC.software_name+" to adjust the audio level\nwhen transitioning between bands.";

        public string messagebox_what_is_log_vara_commands_header = "What is log Vara commands ?";
        /// <summary>
        /// Writes the product name as literal text in its first sentence rather than through
        /// VarAC.software_name, so that word does not follow a change to software_name. The Pactor
        /// version further down uses software_name in the same place.
        /// </summary>
        public string messagebox_what_is_log_vara_commands_details = "VarAC communicates with the VARA modem through a dedicated interface that handles the exchange of commands.\nYou can log these commands to a file for analysis or debugging purposes.\n\nHowever, keep in mind that the log file can grow large, so it is not recommended to keep logging enabled continuously.";

        public string messagebox_load_datastream_history_header = "What is load datastream history?";
        /// <summary>
        /// Limits the startup load to the past 24 hours and ties it to tabular mode, which the text
        /// says is on by default. Three software_name joins make this one of the texts built per
        /// instance.
        /// </summary>
        public string messagebox_load_datastream_history_details = VarAC.software_name + " keeps all datastream data (chats and system messages) in its database.\n\nWhen using tabular mode datastream (enabled by default), you can tell " + VarAC.software_name + " to populate\nthe datastream section upon startup from its' database.\n\n" + VarAC.software_name + " will load datastream data from the past 24 hours.";

        /// <summary>
        /// Unlike the chat-history header above, this one concerns station details placed into the
        /// LOG section, not chat text.
        /// </summary>
        public string messagebox_load_history_upon_connection_header = "What is load history upon connection?";
        /// <summary>
        /// Gives name, QTH and Locator as examples ('such as'), so the text does not promise that
        /// only those fields are filled. Data is inserted only when a match is found in the
        /// database.
        /// </summary>
        public string messagebox_load_history_upon_connection_details = "When "+VarAC.software_name+" is linked to a station, it will query its database for any preexisting\ninformation about that station, such as its name, QTH, and Locator.\n\nIf such data is found, it will be automatically inserted into the LOG section.";

        public string messagebox_show_my_path_finders_only_header = "What is show my path finders only?";
        /// <summary>
        /// By default both the user's own and other stations' path finder broadcasts are listed.
        /// The option narrows the broadcast window to the user's own requests and responses.
        /// </summary>
        public string messagebox_show_my_path_finders_only_details = "By default, all pathfinder broadcasts, including both yours and others, are displayed.\nIn certain instances, this may overwhelm the broadcast window.\n\nEnable this option if you prefer to show only your pathfinder requests and responses.";

        /// <summary>
        /// The 72-hour cut-off in the details is separate from the interval picked here. Changing
        /// the interval does not change how long beacons keep running.
        /// </summary>
        public string messagebox_what_is_beacon_interval_header = "What is Beacon interval?";
        /// <summary>
        /// The 1-minute quiet period and the 72-hour limit (3 days) are stated here as literals.
        /// The text does not follow any change to those values.
        /// </summary>
        public string messagebox_what_is_beacon_interval_details = "You can set "+VarAC.software_name+" to send beacons periodically to let other stations know you are on frequency.\n\nIf you check the 'send beacon' checkbox, a beacon with your callsign will be broadcasted every few minutes based on your selection here.\n\nA beacon will be sent out only if the frequency is not busy for at least 1 minute to avoid running over active QSOs or beacons.\n\nOnce you activate beacons, they will be sent out for a period of up to 72 hours and then automatically disabled";

        /// <summary>
        /// Comes before the two beacon types. The digipeater limit on the advanced type has its own
        /// header and text just below.
        /// </summary>
        public string messagebox_what_is_beacon_type_header = "What is Beacon type?";
        /// <summary>
        /// Gives -22 dB for the standard beacon and -18 dB for the advanced one, so the standard
        /// type is received at signals 4 dB weaker (-22 is 4 below -18). The '&gt;&gt;' markers
        /// open each type's paragraph and show literally.
        /// </summary>
        public string messagebox_what_is_beacon_type_details = VarAC.software_name + " offers two types of beacons:\n\n>> Standard Beacon:\nA basic beacon transmitted at the lowest possible speed to ensure better reception even under challenging SNR conditions (-22 dB).\nIt includes only your callsign, with an optional flag indicating whether it is an EmComm beacon.\n\n>> Advanced Beacon:\nSent at a slightly higher speed (reception possible down to -18 dB).\nThis beacon carries additional information such as your Grid Locator, email gateway indicator, and more.";

        /// <summary>
        /// A statement rather than a 'What is' question, so it reads as a warning title, not a help
        /// title.
        /// </summary>
        public string messagebox_cannot_use_digipeater_with_advanced_beacon_header = "Can't use Advanced beacon with digipeater";
        /// <summary>
        /// Limits the restriction to advanced beacons. Standard beacons, and everything else, still
        /// work through digipeaters.
        /// </summary>
        public string messagebox_cannot_use_digipeater_with_advanced_beacon_details = "Please note that, unlike standard beacons, advanced beacons cannot be transmitted via digipeaters. All other functionalities remain unchanged.";

        public string messagebox_what_is_call_id_intervals_header = "What is Call ID intervals?";
        /// <summary>
        /// Leaves the number of minutes to local regulations and names the message that is sent,
        /// 'DE MyCallsign'. The header speaks of intervals, so the value is a period between
        /// messages, not a count.
        /// </summary>
        public string messagebox_what_is_call_id_intervals_details = "As hams we are obligated to identify ourselves every few minutes while in a QSO. The number of minutes depends on YOUR local regulations.\n\nIt also allows other hams whom are monitoring the frequency to know who is chatting, and once the QSO is over, they can connect any of the chatting parties.\n\nThis parameter affects the interval in which a 'DE MyCallsign' message is sent over the chat.";

        public string messagebox_what_is_auto_away_header = "What is Auto away?";
        public string messagebox_what_is_auto_away_details = "Auto away mode puts " + VarAC.software_name + " in “I’m away” state automatically if there was not operation performed in the " + VarAC.software_name + " application for a given amount of minutes.";

        public string messagebox_what_is_incoming_file_size_limit_header = "What is incoming file size limit?";
        /// <summary>
        /// States the limit in bytes and gives two outcomes for an oversized file: during an active
        /// QSO the user is asked, while in 'I'm away' status it is rejected. Example: with a limit
        /// of 10000, a 12000-byte file brings a prompt in a QSO and an automatic rejection when
        /// away, while an 8000-byte file is accepted without a prompt.
        /// </summary>
        public string messagebox_what_is_incoming_file_size_limit_details = "You can configure the maximum file size limit (in bytes) you wish to receive automatically without explicit permission.\n\nWhile activly in QSO, if an incoming file transfer exceed this limit, you will be asked to approve or reject the file.\n\nWhile you are away ('I'm away' status), if someone tries to send you a file that exceed this limit, it will be automatically rejected.";

        public string messagebox_what_is_last_heard_peeking_header = "What is last heard peeking?";
        /// <summary>
        /// Covers both the beacon and the CQ lists. The multi-band text below widens which bands a
        /// reply draws on.
        /// </summary>
        public string messagebox_what_is_last_heard_peeking_details = "You can allow the other party to pull your last heard beacons/cq lists.\n\nIt allows your partner to see who you see online";

        /// <summary>
        /// The field name has 'label_' after messagebox_, unlike its neighbours, so any reference
        /// to this pair must use the names exactly as declared.
        /// </summary>
        public string messagebox_label_what_is_multi_band_last_heard_peeking_header = "What is multi band last heard peeking?";
        /// <summary>
        /// By default a reply reports only the current band. The option widens it to all bands, and
        /// in cluster mode to every band active in the cluster.
        /// </summary>
        public string messagebox_label_what_is_multi_band_last_heard_peeking_details = "By default, when a 'Last Heard' request is received, your station will report only the stations heard on the band you are currently tuned to.\n\nTo include callsigns from all bands, enable this feature.\n\nIn cluster mode, it allows reporting of stations heard across all active bands in your cluster.";

        /// <summary>
        /// The unit, idle minutes, appears in the title itself, matching the minutes stated in the
        /// details.
        /// </summary>
        public string messagebox_what_is_auto_disconnect_idle_minutes_header = "What is auto disconnect (idle minutes)?";
        /// <summary>
        /// 0 is the documented value that disables auto disconnect, so zero minutes must not be
        /// read as 'disconnect at once'.
        /// </summary>
        public string messagebox_what_is_auto_disconnect_idle_minutes_details = "Set the time in minutes in which you want idle connection to be terminated.\n\nThis is useful if you don't want someone to connect you and leave the link open for a long period of time without sending something or if you forget the link open.\n\nSET THIS PARAMETER TO 0 (ZERO) IF YOU WISH TO DISABLE THIS FEATURE";

        /// <summary>
        /// The three modes the details describe are RECENT, POPULAR and CUSTOM. The CUSTOM list has
        /// its own help pair further down.
        /// </summary>
        public string messagebox_what_is_callsigns_dropdown_mode_header = "What is callsign dropdown mode?";
        /// <summary>
        /// The 60-day window for POPULAR is stated here as a literal, so a change in the lookback
        /// period must be repeated in this text.
        /// </summary>
        public string messagebox_what_is_callsigns_dropdown_mode_details = "On the main screen, you'll find a dropdown menu that displays callsigns for connection.\n\nYou can customize this list to either show RECENT stations you've had QSOs with, or POPULAR stations you've contacted within the past 60 days, ordered from the most popular to the least.\n\nYou can also select CUSTOM and provide a fixed list of callsigns that you would like to appear in the list.";

        /// <summary>
        /// The title speaks of enabling an antenna selector, while the details limit the feature to
        /// direct CAT rig control.
        /// </summary>
        public string messagebox_what_is_antenna_selector_band_change_enable_header = "What is Enable antenna selector?";
        /// <summary>
        /// The key format shown to the user is AntennaBand_&lt;band&gt;=&lt;command&gt;. In the
        /// example 'AntennaBand_20m=AN1;' the trailing semicolon belongs to the CAT command value,
        /// so it must stay if the example is reworded.
        /// </summary>
        public string messagebox_what_is_antenna_selector_band_change_enable_details = "Some rigs are capable of working with multiple antennas. For these rigs, you can enable a feature that automatically sends a command to switch to the appropriate antenna whenever you change bands in VarAC.\n\nTo enable this feature, you must manually edit the '" + VarAC.software_name + "_cat_commands.ini' file and add a parameter in the following format: AntennaBand_XXXX=YYYY\n\nFor example: AntennaBand_20m=AN1;\n\n" + VarAC.software_name + " will execute this command each time you switch bands.\n\nPlease note: This feature is available only when using direct CAT rig control.";

        public string messagebox_what_is_read_frequency_every_few_seconds_header = "What is read frequency every few seconds?";
        /// <summary>
        /// Describes the default as setting the radio's frequency only for changes made from within
        /// the program. The option adds reading the radio at a configurable rate. The frequency
        /// offset help asks for 'Read frequency' to be off when an offset is set, so a user with an
        /// offset is told to leave this reading off.
        /// </summary>
        public string messagebox_what_is_read_frequency_every_few_seconds_details = "By default, " + VarAC.software_name + " updates your radio’s frequency only when you change it from within " + VarAC.software_name + ".\n\nIf you want " + VarAC.software_name + " to also track the actual frequency your radio is tuned to, including manual VFO changes or adjustments made by other software, enable this option.\n\nYou can also configure how frequently " + VarAC.software_name + " reads the current frequency from your radio.";

        public string messagebox_what_is_load_last_frequency_header = "What is load last frequency?";
        /// <summary>
        /// Declares that an enabled frequency scheduler wins over the remembered frequency at
        /// startup. Both texts would need to change if that precedence did.
        /// </summary>
        public string messagebox_what_is_load_last_frequency_details = "Enable this option if you want " + VarAC.software_name + " to return to the last frequency used before closing. " + VarAC.software_name + " will remember the previous frequency and automatically tune your radio to it when the program starts.\n\nPLEASE NOTE: If the " + VarAC.software_name + " frequency scheduler is enabled, it will override the last-used frequency and tune your radio according to the scheduler settings.";

        public string messagebox_what_is_callsigns_dropdown_custom_list_header = "What is custom callsign dropdown list?";
        /// <summary>
        /// The order typed is the order shown. The example puts a comma and a space between names,
        /// the same comma form the block list, gateway and BBS limits use; only the digipeater list
        /// uses spaces instead.
        /// </summary>
        public string messagebox_what_is_callsigns_dropdown_custom_list_details = "You can customize the callsigns dropdown by adding a fixed list of callsigns. Just enter the callsigns separated by commas.\n\nFor example:\nXX1AAA, XX2BBB, XX3CCC\n\nThe order in which you enter them will define their order in the dropdown.";

        /// <summary>
        /// Phrased as a question, and the details end with a Yes/No question about downloading a
        /// rig-control program, so both ends of the message ask something.
        /// </summary>
        public string messagebox_cat_freq_control_header = "Troubles with CAT control?";
        /// <summary>
        /// The path is appended straight after varac_website_address and starts with '/'. The
        /// address therefore has to have no trailing slash, or the link the user sees contains
        /// '//'. The text ends with a question, so it only reads correctly in a box that offers Yes
        /// and No.
        /// </summary>
        public string messagebox_cat_freq_control_details = "Please make sure you have the most recent CAT command file at: " + VarAC.varac_website_address + "/post/rig-control-cat-command-file-cat-customization-guide \nAs there are so many RIGs out there, it takes time to develop and validate against each and every one.\n\nBut no worries, if you can’t find your RIG here or if you fail to configure it with CAT control, you can always use OmniRig to control both your PTT and frequency.\n\nDo you want to download OmniRig?";

        /// <summary>
        /// The 100-row limit and the one-entry-per-callsign rule in the details are what make the
        /// shown list shorter than the log.
        /// </summary>
        public string messagebox_what_is_load_last_heard_history_header = "What is load last heard history?";
        /// <summary>
        /// Only the last 100 rows are read, and only the latest event per callsign is shown. For
        /// example, 100 rows from 40 stations show at most 40 entries.
        /// </summary>
        public string messagebox_what_is_load_last_heard_history_details = VarAC.software_name + " keeps a log file of both last heard CQ calls and last heard beacons.\n\nYou can ask VarAC to populate the last heard lists upon startup from that log so if you restart " + VarAC.software_name + " for any reason, you will still see on screen the previously captured CQ calls and Beacons\n\n" + VarAC.software_name + " looks back only on the last 100 rows of the last heard log file. Please note that you may see less callsigns on screen as " + VarAC.software_name + " only shows the last event per callsign";

        public string messagebox_what_is_lastheard_time_diff_view_header = "What is time diff view?";
        /// <summary>
        /// Worked example from the text: received at 12:00, now 12:02, so the shown delta is 12:02
        /// − 12:00 = 00:02. The UTC view would show 12:00 for the same entry.
        /// </summary>
        public string messagebox_what_is_lastheard_time_diff_view_details = VarAC.software_name + " can show beacon/CQ times either as UTC time or as delta from UTC time.\nFor example, if a beacon was received at 12:00 and it now 12:02, it will be shown as 00:02 in time diff view.";

        public string messagebox_what_is_lastheard_show_last_known_locator_header = "What is show last known locator?";
        /// <summary>
        /// The locator shown comes from earlier contact, because standard CQ and beacon
        /// transmissions carry none. A station never worked before therefore has no locator to
        /// show.
        /// </summary>
        public string messagebox_what_is_lastheard_show_last_known_locator_details = "Standard CQ/Beacon transmissions do not include locator data.\n\nHowever, when enabled, if you receive a CQ/Beacon from a station you have previously communicated with, " + VarAC.software_name + " will display that station's locator on the CQ/Beacon 'Last Heard' list using the last known locator information.";

        public string messagebox_what_is_qsl_card_email_platform_header = "What is qsl email platform?";
        /// <summary>
        /// The user still attaches the card by hand, from a file or the clipboard. Only recipient,
        /// sender, subject and body are filled in.
        /// </summary>
        public string messagebox_what_is_qsl_card_email_platform_details = "When sending a QSL, you can choose which application or website to use.\n\nYou'll still need to attach the QSL card manually (from a file or clipboard), but " + VarAC.software_name + " will automatically fill in the recipient, sender, subject, and message body.";

        public string messagebox_what_is_lastheard_start_beacon_upon_startup_header = "What is start upon startup?";
        /// <summary>
        /// Warns that beaconing starts on whatever frequency the rig is on at launch, which is why
        /// the text asks for a valid frequency at startup.
        /// </summary>
        public string messagebox_what_is_lastheard_start_beacon_upon_startup_details = "If you want " + VarAC.software_name + " to automatically start sending beacons after launch, enable this option.\n\nEnsure you're on a valid frequency at startup to prevent beaconing on the wrong frequency.";

        public string messagebox_what_is_stop_beacon_upon_band_skip_header = "What is stop beacon upon band skip?";
        /// <summary>
        /// Beacons stop on a band change. Bands without a suitable antenna are given as the use
        /// case.
        /// </summary>
        public string messagebox_what_is_stop_beacon_upon_band_skip_details = "Stop sending beacons when changing bands.\n\nThis is useful if you don’t have antennas for certain bands and want to ensure no beacons are transmitted.";

        public string messagebox_what_is_show_cq_popup_alert_header = "What is show CQ popup alert?";
        /// <summary>
        /// The popup lets the user answer the CQ directly, not only notice it.
        /// </summary>
        public string messagebox_what_is_show_cq_popup_alert_details = "When a CQ is heard, " + VarAC.software_name + " will display a popup to catch your attention.\n\nYou can respond to the CQ directly from this popup.";

        public string messagebox_what_is_show_my_cqs_and_beacon_header = "What is show my CQs and Beacons?";
        /// <summary>
        /// Without this option the user's own beacons and CQs stay out of the Last Heard lists.
        /// </summary>
        public string messagebox_what_is_show_my_cqs_and_beacon_details = "Enable this to include your own Beacons and CQ in the Last Heard Beacons and CQ lists.";

        public string messagebox_what_is_callsigns_block_list_header = "What is callsigns block list?";
        /// <summary>
        /// Blocked callsigns can neither connect nor appear on last-heard lists. Entries are
        /// comma-separated, like the other callsign lists.
        /// </summary>
        public string messagebox_what_is_callsigns_block_list_details = "You can tell " + VarAC.software_name + " to block specific callsigns you are not interested in seeing or connecting with.\n\ntype in callsigns separated by commas.\n\nThose callsigns won't be able to connect you and won't appear on your last-heard lists.";

        public string messagebox_allow_non_hams_callsigns_header = "What is allow non-ham callsigns?";
        /// <summary>
        /// Non-amateur callsigns are ignored by default, and the text advises keeping it so. It
        /// ends with "\n\n", which leaves empty lines at the bottom of the box.
        /// </summary>
        public string messagebox_allow_non_hams_callsigns_details = "By default, " + VarAC.software_name + " ignores beacons, CQ calls and connect attempts from stations who does not use a valid amateur radio callsign.\n\nWe recommend you leave this feature disabled to protect you from non amateur radio connection attempts.\n\nIf you use " + VarAC.software_name + " for other purposes outside of the amateur radio bands with non amateur radio callsigns, you should enable this feature.\n\n";

        public string messagebox_loggin_adif_file_path_header = "What is adif file path?";
        /// <summary>
        /// States that QSOs are stored in ADIF format and that only the file path can be changed
        /// here.
        /// </summary>
        public string messagebox_loggin_adif_file_path_details = VarAC.software_name + " stores all your QSOs in an ADIF format file.\n\nYou can configure the ADIF file path according to your preferences.";

        public string messagebox_debug_mode_header = "What is debug mode?";
        /// <summary>
        /// Warns that debug mode writes many log entries to disk and can slow or disable functions.
        /// It repeats software_name three times, so all three follow the value at construction.
        /// </summary>
        public string messagebox_debug_mode_details = "Enable this ONLY when instructed by the developers of " + VarAC.software_name + ".\n\nEnabling this may slow down " + VarAC.software_name + " significantly and may affect/disable some of the " + VarAC.software_name + " functionalities as many log entires will be written to disk.";

        public string messagebox_gps_enabled_header = "What is enable GPS reading?";
        /// <summary>
        /// Names NMEA devices on a COM port and conversion of coordinates into grid locators. The
        /// GPS device is reached over a COM port, the same kind of link as the two SerialPort
        /// fields above.
        /// </summary>
        public string messagebox_gps_enabled_details = VarAC.software_name + " seamlessly integrates with NMEA-based GPS devices via a COM port interface.\n\nBy leveraging this integration, " + VarAC.software_name + " is capable of efficiently reading GPS coordinates and swiftly converting them into Grid locators.\n\nThis functionality proves invaluable for users engaged in activities such as outdoor activity or emergency communication operations (Emcomm), ensuring that their Grid locator remains constantly updated and accurate, even while on the move.";

        public string messagebox_remember_last_gps_position_header = "What is remember last GPS position?";
        /// <summary>
        /// What survives a restart is the grid locator, not raw coordinates, and it is shown even
        /// with no GPS connected.
        /// </summary>
        public string messagebox_remember_last_gps_position_details = "Enabling this feature allows " + VarAC.software_name + " to store the last received grid locator from a GPS.\n\nConsequently, upon restarting " + VarAC.software_name + ", even in the absence of a connected GPS, it will retain and display your most recent grid locator.";

        /// <summary>
        /// The details text says 'indefinitely' means retries every 30 seconds with no upper count,
        /// against the default cap of 5.
        /// </summary>
        public string messagebox_what_is_reconnect_gps_indefinitely_header = "What is reconnect GPS indefinitely?";
        /// <summary>
        /// The figures are fixed text and are not read from any setting. With the stated defaults,
        /// 5 attempts 30 seconds apart add up to about 5 × 30 = 150 seconds (two and a half
        /// minutes) of retrying before giving up. If the retry count or interval ever changes, this
        /// text has to change with it.
        /// </summary>
        public string messagebox_what_is_reconnect_gps_indefinitely_details = "By default, " + VarAC.software_name + " will attempt to reconnect to the GPS up to 5 times, with a 30 - second interval between attempts.\n\nIf this option is enabled, " + VarAC.software_name + " continue retrying every 30 seconds indefinitely until a connection is established.";

        public string messagebox_what_is_gps_write_data_to_file_header = "What is write GPS data to file?";
        /// <summary>
        /// Every received fix is written to a file for later use in geo applications.
        /// </summary>
        public string messagebox_what_is_gps_write_data_to_file_details = "Each time GPS coordinates are received, " + VarAC.software_name + " will save them to a designated file.\n\nThis file can later be used for analysis with geo applications.";

        public string messagebox_what_is_gps_show_live_coordinates_header = "What is show live coordinates?";
        /// <summary>
        /// Latitude and longitude appear on the bottom strip of the main screen and change with
        /// each new GPS reading.
        /// </summary>
        public string messagebox_what_is_gps_show_live_coordinates_details = "If enabled, your latest GPS coordinates (latitude and longitude) will appear on the bottom strip of the main screen and update with each new GPS reading.";

        public string messagebox_what_is_gps_manual_gps_data_header = "What is manual GPS data";
        /// <summary>
        /// Puts the &lt;GPSLOC&gt; tag inside backticks, which show literally in a message box. The
        /// static string stands in for live data when no GPS is connected or it is unavailable.
        /// </summary>
        public string messagebox_what_is_gps_manual_gps_data_details = "If you don’t have a connected GPS or your GPS is temporarily unavailable, but you still want to send GPS data (using the `<GPSLOC>` tag), you can set a static string containing your current GPS coordinates.";

        public string messagebox_hamplay_enabled_header = "What is enable HamPlay?";
        /// <summary>
        /// Disabling makes invitations be declined automatically, not silently ignored.
        /// </summary>
        public string messagebox_hamplay_enabled_details = "HamPlay is " + VarAC.software_name + "'s game center where you can play games with your QSO partner.\n\nIf you disable this feature, " + VarAC.software_name + " will automatically decline any HamPlay invitations.";

        public string messagebox_hamplay_suppress_move_packets_from_datastream_header = "What is suppress move packets from datastream?";
        /// <summary>
        /// Only game move transmissions are hidden. All other datastream traffic is still shown
        /// during a game.
        /// </summary>
        public string messagebox_hamplay_suppress_move_packets_from_datastream_details = "By default, all incoming and outgoing traffic is displayed in the Datastream. During a HamPlay game, the stream can become cluttered with numerous game move transmissions.\n\nEnable this option to hide those transmissions and keep the chat cleaner and clearer during a HamPlay game.";

        public string messagebox_what_is_emcomm_disable_snr_sending_header = "What is disable SNR sending?";
        /// <summary>
        /// Lists three cases in which SNR is still sent while this is disabled: being pinged,
        /// manual Verbose SNR, and an SNR inquiry. It also warns that a link with no SNR exchange
        /// may not count as a valid QSO for logging.
        /// </summary>
        public string messagebox_what_is_emcomm_disable_snr_sending_details = "In Emcomm mode during a crisis, exchanging SNR reports may be unnecessary and could consume valuable transmission time and power.\n\nDisabling SNR sending will prevent SNR reports from being sent both upon connection and during a QSO.\n\nEven when disabled, SNRs will still be sent under the following conditions:\n- If you are pinged by another station.\n- If you manually enable Verbose SNR.\n- When an SNR is requested via an SNR inquiry.\n\nPlease be aware that if no SNR report is exchanged, the link may not be recognized as a valid QSO for logging purposes";

        /// <summary>
        /// The details fix the count at 5 and exclude pings, as the note on that text says.
        /// </summary>
        public string messagebox_what_is_emcomm_allow_last_connections_peeking_header = "What is allow last connections peeking?";
        /// <summary>
        /// The text promises exactly the last 5 connections, pings excluded. A different count or
        /// filter makes this help inaccurate.
        /// </summary>
        public string messagebox_what_is_emcomm_allow_last_connections_peeking_details = "In EmComm mode, it may sometimes be necessary to know what a fellow EmComm station was connected to previously.\n\nBy enabling this feature, a connected station will be able to query your last 5 connections (excluding pings) along with their start times.";

        public string messagebox_what_is_emcomm_disable_call_id_sending_header = "What is disable call id sending?";
        /// <summary>
        /// The closing exclamation asks for a check of local rules, because enabling this stops
        /// callsign transmissions in EmComm mode.
        /// </summary>
        public string messagebox_what_is_emcomm_disable_call_id_sending_details = "Transmitting your callsign at the start of a QSO and periodically throughout is required by local regulations.\n\nIf you want to disable callsign transmissions during a QSO while in EmComm mode (to conserve time and power), you can enable this feature.\n\nEnsure compliance with local regulations before using this option!";

        public string messagebox_what_is_emcomm_automatic_incoming_file_approval_header = "What is automatic incoming file approval?";
        /// <summary>
        /// Points to the size limit under QSO -&gt; File Transfer, the same limit the incoming file
        /// size help describes. In EmComm mode this option lifts that limit for all files.
        /// </summary>
        public string messagebox_what_is_emcomm_automatic_incoming_file_approval_details = "Incoming files exceeding a specified size (as defined in the QSO -> File Transfer) require manual approval from the receiving side.\n\nTo automatically accept all incoming files, regardless of size, while in EmComm mode, enable this feature.";

        public string messagebox_what_is_emcomm_disable_cf_qsy_selector_header = "What is disable QSY Selector upon connection?";
        /// <summary>
        /// The popup appears only when connecting on the calling frequency. The option removes it
        /// in EmComm mode.
        /// </summary>
        public string messagebox_what_is_emcomm_disable_cf_qsy_selector_details = "By default, when connecting to a station on the calling frequency, a QSY selector popup will appear, prompting you to perform a QSY.\n\nIn EmComm mode, you can disable this popup.";

        public string messagebox_what_is_emcomm_auto_reply_to_check_in_request_header = "What is automatic reply to Emcomm request?";
        /// <summary>
        /// The reply is an immediate beacon. The text excludes official calling frequencies and
        /// writes the product name there as literal text.
        /// </summary>
        public string messagebox_what_is_emcomm_auto_reply_to_check_in_request_details = "When an EmComm station sends a check-in request, your station will automatically respond by immediately sending a beacon.\n\nNote: Automatic replies will not be triggered on VarAC official calling frequencies.";

        public string messagebox_what_is_emcomm_qsy_notify_via_broadcast_header = "What is QSY notify via broadcast?";
        /// <summary>
        /// Applies only to QSYs made by the frequency scheduler, not to manual ones.
        /// </summary>
        public string messagebox_what_is_emcomm_qsy_notify_via_broadcast_details = "When you QSY automatically using the frequency scheduler, a broadcast notification will be sent to all, letting them know which frequency you’ll be moving to.";

        public string messagebox_what_is_emcomm_vmail_urgent_by_default_header = "What is urgent VMail by default?";
        /// <summary>
        /// The URGENT mark is only a starting value for each new VMail and can be changed per
        /// message before sending.
        /// </summary>
        public string messagebox_what_is_emcomm_vmail_urgent_by_default_details = "In EmComm mode, every new VMail you write starts already marked as URGENT.\n\nUncheck this to start new VMails as normal. You can still mark a single VMail as urgent before sending it.";

        public string messagebox_allow_incoming_pings_header = "What is allow incoming pings?";
        /// <summary>
        /// Accepting pings is the default, and unticking the box turns it off. A ping is described
        /// as a short QSO for exchanging reports only.
        /// </summary>
        public string messagebox_allow_incoming_pings_details = "Pings are short QSO for the purpose of reports exchange only.\nPings are great to check the link between 2 stations.\n\nBy default, your " + VarAC.software_name + " will accept ping requests.\nYou can disable it by unchecking this box.";

        /// <summary>
        /// The header names the map service, and the details quote both the static part and the
        /// default dynamic part of the map link.
        /// </summary>
        public string messagebox_pskreport_custom_link_header = "What is Custom PSKReporter map?";
        /// <summary>
        /// The mode value in the shown link is the upper-cased software_name, while the closing
        /// instruction quotes the name in its original case. YOURCALL is a placeholder shown to the
        /// user as is. The default dynamic part is quoted as text, so a change to the real default
        /// has to be copied here.
        /// </summary>
        public string messagebox_pskreport_custom_link_details = "PSKreport offers a verity of options to customize the map.\nThe "+VarAC.software_name+" PSKReporter buttons is activating a link which is\ncomposed of 2 elements.\n\nA static one :\nhttps://pskreporter.info/pskmap.html?preset&callsign=YOURCALL&mode="+VarAC.software_name.ToUpper()+"\n\nand a dynamic one that is concatenated to the static one which\ncontains the customization options.\n\nThe "+VarAC.software_name+" default dynamic element is:\n&timerange=21600&showsnr=1&showlines=1\n\nChange your PSKReporter map preferences by changing this link so\nnext time you click the button “PSKReporter MAP” it will open up\nthe way you want it to.\n\nTo find out more about PSKReporter customization options, open the\nPSKReporter map, click “Display options” at the top right, and set\nyour preferences. Then click the “Permalink” to see the results.\n\nOnce you’re happy, copy the website URL aside and paste only what\ncomes after the: “Mode = "+VarAC.software_name+"” to this settings field.";

        public string messagebox_pskreporter_upload_header = "What is PSKReporter upload?";
        /// <summary>
        /// Spots uploaded appear under a mode name made from software_name, shown inside
        /// typographic quotes.
        /// </summary>
        public string messagebox_pskreporter_upload_details = "PSKReporter is a website that aggregates spots from various\nlogging programs.\n\n"+VarAC.software_name+" can upload all stations you spotted to PSKReporter.\n\nPlease note that spots that are uploaded to PSKReported will\nbe visible under the mode name: “"+VarAC.software_name+"”";

        /// <summary>
        /// This header joins software_name itself, so unlike most titles it is built for each
        /// instance.
        /// </summary>
        public string messagebox_adif_log_submode_header = "What are "+VarAC.software_name+" mode & Submodes?";
        /// <summary>
        /// Lists four submodes under the mode DYNAMIC. The program picks one from the modem type
        /// unless the user overrides it here.
        /// </summary>
        public string messagebox_adif_log_submode_details = "The ADIF committee has decided to classify VARA as a set of\nsubmodes under a generic mode called “DYNAMIC”.\n\nThe supported ADIF classifications are:\nMode: DYNAMIC\nSubmode: VARA HF / VARA SATELLITE / VARA FM 1200 / VARA FM 9600\n\n"+VarAC.software_name+" will write to the adif file the submode based on on your\nmodem type (VARA/VARA-FM/VARA-SAT). You can override this here.";

        public string messagebox_cq_slot_wait_seconds_header = "What is CQ slot wait time?";
        /// <summary>
        /// The wait is how long the program keeps listening on the slot for an incoming connection
        /// after a CQ.
        /// </summary>
        public string messagebox_cq_slot_wait_seconds_details = "When you call CQ, you can wait for incoming connections on\nanother frequency (Slot).\n\nThe amount of time "+VarAC.software_name+" will keep waiting for incoming connection\non the slot is determined by this parameter.";

        public string messagebox_skip_cq_slot_selector_header = "What is skip cq slot selector?";
        /// <summary>
        /// Says slots must stay on for the official HF calling frequencies, and may be switched off
        /// only for FM modem use or a private net. The closing line is in capitals to stress that
        /// rule.
        /// </summary>
        public string messagebox_skip_cq_slot_selector_details = VarAC.software_name+" slot system allow you to call CQ on a shared calling\nfrequency while encoding into the CQ call the frequency\n(slot) where you will be standing by for an incoming call.\n\nThis checkbox disables this CQ mechanism.\n\nDisable the slot - based mechanism ONLY if you use "+VarAC.software_name+"\nwith VARA-FM or if you wish to run your own "+VarAC.software_name+" net on\nanother frequency without slots.\n\nIF YOU USE "+VarAC.software_name+" ON THE OFFICIAL "+VarAC.software_name+" HF CALLING FREQUENCIES,\nYOU MUST USE SLOTS (Hence leave this checkbox un-checked)";

        public string messagebox_digipeat_via_header = "What is Digipeat Via?";
        /// <summary>
        /// The only list here separated by spaces rather than commas. Following the text's example,
        /// two callsigns separated by a space route through two digipeaters. Applies only to the FM
        /// modem.
        /// </summary>
        public string messagebox_digipeat_via_details = "Applicable only for VARA-FM:\nVaraFM allows you to digipeat your transmission through\none or more parties.\n\nIf you wish to CQ/Beacon through a digipeater,\nenter its’ callsign here.\n\nYou can enter more than one callsign if you wish to\nrelay your transmissions through a chain of digipeaters.\nUse SPACE as a delimiter.Ex: “4Z1DIG 4Z2DIG”";

        /// <summary>
        /// A statement header for a validation message, not a help question.
        /// </summary>
        public string messagebox_dxcluster_missing_information_header = "Missing DxCluster information";
        /// <summary>
        /// Requires host, port and username, and a numeric port. Example: a port of "7300" passes,
        /// while "73OO" does not. No password is required, which matches the DX Cluster password
        /// help.
        /// </summary>
        public string messagebox_dxcluster_missing_information_details = "Make sure you provide at least a host, port and username.\nAlso make sure that the PORT number is numeric.";

        public string messagebox_backup_what_is_automatic_backup_header = "What is automatic backup?";
        /// <summary>
        /// The backup runs on closing and packs important files into a ZIP archive. The text warns
        /// that it may take seconds, depending on database and log size.
        /// </summary>
        public string messagebox_backup_what_is_automatic_backup_details = "When enabled, closing " + VarAC.software_name + " will trigger a backup of all important files into a ZIP archive.\nThese backups can be used to restore VarAC, either locally or on another computer, preserving all data and configuration.\n\nPlease note that backups might take a few seconds to complete, depending on the size of your VarAC database and log files.";

        public string messagebox_send_relay_notifications_header = "What are VMail relay notifications?";
        /// <summary>
        /// One checkbox covers both sending and receiving relay notifications.
        /// </summary>
        public string messagebox_send_relay_notifications_details = "When your "+VarAC.software_name+" hears a beacon of a station, it checks if it has\nparking VMails waiting for that station.\n\nIf there are, it will send an asynchronous packet(broadcast) letting\nthat station know you hold VMails that are waiting to be collected.\n\nYour "+VarAC.software_name+" also receives relay notifications and show you in indicatio\nfor VMails that are waiting to be collected\n\nYou can enable or disabled these incoming & outgoing notifications\nusing this checkbox.";

        /// <summary>
        /// An 'About' header, a third style beside the question titles and the statement titles.
        /// </summary>
        public string messagebox_dxcluster_password_help_header = "About DX Cluster password";
        /// <summary>
        /// An empty password field is the documented case for clusters that need none. A username
        /// is expected to be the user's callsign.
        /// </summary>
        public string messagebox_dxcluster_password_help_details = "Most DxClusters do not require a password.\nOnly a username which is your callsign.\n\nIf no password is required – leave this field empty.";
        /// <summary>
        /// Another 'About' header, here for the Linux compatibility checkbox.
        /// </summary>
        public string messagebox_linux_compatible_mode_header = "About linux compatible mode";
        /// <summary>
        /// Lists three affected features: narrations and the speller are fully off, and PSK
        /// Reporter uploads are left to the user to enable and test.
        /// </summary>
        public string messagebox_linux_compatible_mode_details = VarAC.software_name+" can be used on Linux/Pi/Mac using WINE.\n\nSome "+VarAC.software_name+" elements are managed differently on such a platform\nso mark this checkbox in case you are running "+VarAC.software_name+" on Linux/Pi/Mac.\n\nPlease note: Linux compatibility mode disables the following features\nthat only works on windows platforms:\n\n-- Narrations - Completely disabled.\n-- Speller - Completely disabled.\n-- PSK Reporter uploads - you can enable manually & test to see if it works on your Linux flavour\n";

        public string messagebox_what_is_show_tips_header = "What is show tips?";
        /// <summary>
        /// Tips appear now and then at startup and stop once all have been shown.
        /// </summary>
        public string messagebox_what_is_show_tips_details = VarAC.software_name + " provides helpful tips for new operators looking to deepen their understanding of its powerful features.\n\nWhen enabled, tips will appear occasionally at startup until all have been shown.";

        public string messagebox_what_is_ask_before_closing_header = "What is ask before closing?";
        /// <summary>
        /// The escaped \" marks put real double quotes around the question inside the text.
        /// </summary>
        public string messagebox_what_is_ask_before_closing_details = "When on, " + VarAC.software_name + " asks \"Close " + VarAC.software_name + "?\" before it closes.\n\nWhen off, it closes right away.\nDuring a link or a transmission it still asks, so nothing is cut by mistake.";

        /// <summary>
        /// Uses the 'About' form, though the checkbox it explains is about allowing parking.
        /// </summary>
        public string messagebox_allow_parking_header = "About parking";
        /// <summary>
        /// Explains store-and-forward of VMails for third parties, and names relay notifications as
        /// the way waiting mail is announced.
        /// </summary>
        public string messagebox_allow_parking_details = VarAC.software_name + " allows you to store and forward VMails for 3rd parties.\n\nUsers can connect you and leave VMails for 3rd parties.\nYour " + VarAC.software_name + " notifies users about parked(waiting) VMails\nthrough the “Relay notification” mechanism, and forward\nthe VMail, once the destination station connects to you.\n\nIf you do not wish users to park messages on your " + VarAC.software_name + " due\nto local regulations or other reasons, you can disable this\nfeature here.";

        public string messagebox_vmail_attachments_dir_header = "What is the VMail attachments directory?";
        /// <summary>
        /// Covers attachments of received VMails, including those that arrive through the email
        /// gateway. Like the BBS directory text, it asks for a virus scan.
        /// </summary>
        public string messagebox_vmail_attachments_dir_details = "Files attached to the VMails you receive are saved in this directory,\nincluding VMails that arrive through the email gateway.\n\nPlease make sure to scan these files for viruses.";

        public string messagebox_consider_all_freq_list_as_cf_header = "What is Consider entire frequency list as CF";
        /// <summary>
        /// Gives 14.105 MHz as an example of an official calling frequency. Enabling the option
        /// applies calling-frequency limits to every entry in the frequency list, not just the
        /// official ones.
        /// </summary>
        public string messagebox_consider_all_freq_list_as_cf_details = VarAC.software_name + " restricts some actions (such as VMail forwardings) on official CF - Calling Frequencies (" + VarAC.software_name + " official frequencies Such as 14.105Mhz) to keep these frequencies clear for Beacons, CQs, Broadcasts, and Link establishments.\n\nHowever, " + VarAC.software_name + " allows you to create custom Calling Frequencies by adding them to the frequency dropdown list.\n\nTo have " + VarAC.software_name + " treat all frequencies in the list as calling frequencies and apply the associated limitations to each, enable this option.";

        public string messagebox_what_is_disable_leave_vmail_popup_alert_header = "What is disable leave VMail popup alert?";
        /// <summary>
        /// The popup appears when connecting to a station whose status is 'Away'.
        /// </summary>
        public string messagebox_what_is_disable_leave_vmail_popup_alert_details = "When connecting to an unattended station(in 'Away' status), " + VarAC.software_name + " will display a popup asking if you'd like to leave a VMail.\n\nYou have the option to disable this popup alert.";

        public string messagebox_load_broadcast_history_header = "What is load broadcasts history?";
        /// <summary>
        /// The startup load goes back 24 hours, the same window as the datastream history text.
        /// </summary>
        public string messagebox_load_broadcast_history_details = VarAC.software_name + " keeps all incoming and outgoing broadcasts in its database.\n\nYou can ask " + VarAC.software_name + " to populate the broadcasts section upon startup from the database so if you restart " + VarAC.software_name + " for any reason, you will still see on screen the previously captured broadcasts.\n\n" + VarAC.software_name + " will load broadcasts from the past 24 hours.";

        public string messagebox_allow_info_request_header = "What is allow Inquire on my information?";
        /// <summary>
        /// Lists nine items a partner can ask for: Name, QTH, Locator, Age, Profession, Hobbies,
        /// Rig, Power and GPS location.
        /// </summary>
        public string messagebox_allow_info_request_details = VarAC.software_name + " allows your QSO partner to inquire the following infomration:  Name, QTH, Locator, Age, Profession, Hobbies, Rig, Power and GPS location.\n\nIf you wish to disable this option, then uncheck this box.";

        public string messagebox_allow_auto_qsy_header = "What is allow auto QSY?";
        /// <summary>
        /// Gives the menu path to the allowed ranges and says the feature needs frequency control.
        /// 'Band skip' gives approval for band changes during an auto QSY.
        /// </summary>
        public string messagebox_allow_auto_qsy_details = "When q QSY invitation is sent or received, " + VarAC.software_name + " will automatically\nQSY to the destination frequency.\n\nTo prevent an Auto-QSY outside of allowed ranges, " + VarAC.software_name + " incorporates\nan Auto-QSY allowed frequency list. You can Access and edit it through\nThe " + VarAC.software_name + " 'Settings' menu -> 'Auto-QSY allowed frequency ranges'\n\n" + VarAC.software_name + " will also Automatically QSY back to the calling frequency when\nthe QSO ends.\n\nEnabling 'Band skip' means that you approve band change in auto qsy.\n\nNote: This feature is enabled only if you configured frequency control.";

        public string messagebox_what_is_send_qsy_freq_offset_header = "What is send QSY frequency offset?";
        /// <summary>
        /// The offset form needs recent versions and CAT control on both sides, because each
        /// station works out the target from its own current frequency. Example: if one side's
        /// reading is stale, the same offset lands on a different target frequency.
        /// </summary>
        public string messagebox_what_is_send_qsy_freq_offset_details = "There are two ways to send a QSY invitation:\n\nFull Frequency – Sends the complete QSY frequency. This results in a longer transmission due to the number of characters.\n\nFrequency Offset – Sends only the offset from the current frequency, making the message shorter and more emission-efficient.\n\nUse the offset method only if both stations are running recent versions and have CAT control enabled, ensuring both sides know the current frequency and can accurately calculate the target frequency.";
        /// <summary>
        /// Title for the rule that holds back call ID and SNR on the calling frequency until a QSY
        /// is done.
        /// </summary>
        public string messagebox_what_is_checkbox_exchange_callid_snr_after_qsy_from_cf_header = "What is exchange call ID and SNR after QSY?";
        /// <summary>
        /// By default call ID and SNR are held back until the QSY is complete. The text advises
        /// disabling this only on a private calling frequency.
        /// </summary>
        public string messagebox_what_is_checkbox_exchange_callid_snr_after_qsy_from_cf_details = "Calling frequencies are designated for beaconing, CQ calls and initiating connections. Once a connection is established, it is crucial to send a QSY invitation and vacate the calling frequency to allow others to connect.\n\nTo streamline this process and minimize congestion on calling frequencies, " + VarAC.software_name + " by default will not exchange any QSO details such as CALL ID or SNR reports until a QSY has been completed.\n\nIt is strongly recommended not to disable this feature unless you are operating on a private calling frequency with your own team, outside of the official " + VarAC.software_name + " frequencies.";

        /// <summary>
        /// From here down to the Pactor texts the fields have no access modifier, so they are
        /// private. Only Form4's own members, across all its partial declarations, can read them.
        /// The public texts above and below can be reached from outside the class.
        /// </summary>
        string messagebox_logging_tcp_header = "What is QSO loggins?";
        /// <summary>
        /// Ends with a question, so it needs a Yes/No message box. The answer decides whether the
        /// loggers integration guide is opened.
        /// </summary>
        string messagebox_logging_tcp_details = VarAC.software_name + " can send your QSO record in real-time to an external logger using both TCP & UDP protocol.\n\nThe default port number for your selected logger is automatically populated. however you can change it manually.\n\nDo you want to read the " + VarAC.software_name + " - Loggers integration guide?";

        /// <summary>
        /// Title for the default comment, which the details say is added to every logged QSO.
        /// </summary>
        string messagebox_what_is_default_adif_log_comment_header = "What is Default log comment?";
        /// <summary>
        /// The comment is added automatically, with no prompt, when a QSO is logged.
        /// </summary>
        string messagebox_what_is_default_adif_log_comment_details = "When logging a QSO, you can specify a default text to be automatically added as a comment to the QSO data.";

        string messagebox_show_logger_automatic_callsign_lookup_header = "What is QSO loggins automatic callsign lookup?";
        /// <summary>
        /// The lookup needs the feature enabled in the external logger as well as here.
        /// </summary>
        string messagebox_show_logger_automatic_callsign_lookup_details = "Some loggers support a real-time callsign lookup. Upon connection, " + VarAC.software_name + " will ask your logger application to Perform a callsign lookup and present in the logger application all the information about it including QRZ.COM info, previous QSOs etc.\n\nPlease note that you need to enable this feature also on your QSO logger application.";

        /// <summary>
        /// Pairs with the details text that carries the two doubled-brace tokens.
        /// </summary>
        string messagebox_pskreporter_upload_self_report_header = "What is PSKReporter self report?";
        /// <summary>
        /// The {{time}} and {{self_report_interval}} tokens stay in the text exactly as written,
        /// and whatever shows the text has to replace them with numbers. If this string were passed
        /// to string.Format, each doubled brace would become a single literal brace and no value
        /// would be put in. Plain replacement of the whole token, braces included, is what matches
        /// it.
        /// </summary>
        string messagebox_pskreporter_upload_self_report_details = "Let people know you are active on a frequency without being\nspotted by sending a beacon or a CQ call.\n\nEvery time you change frequency, a self-report to PSKReporter\nwill be sent.\n\nPLEASE NOTE: Self reports will only be sent after staying\nat least {{time}} seconds on the same frequency. In addition,\nwhile on the same frequency, a self report will be sent every\n{{self_report_interval}} seconds.";

        string messagebox_what_is_varahf_monitoring_header = "What is VARA HF Monitor?";
        /// <summary>
        /// Ends with a yes/no question about learning more, so a plain OK box would leave the
        /// question unanswerable.
        /// </summary>
        string messagebox_what_is_varahf_monitoring_details = "A VARA modem can be configured either in the Ready-To-Connect mode, or the Listening (Monitoring) mode.\n\nIf you wish to be ready for incoming connections and at the same time monitor the frequency for VARA traffic such as ongoing VARA QSO, then you need to run a separate VARA modem instance in Monitor mode.\n\nSimply duplicate your existing VARA modem  directory into a new folder, set this path to the new VARA.EXE file and " + VarAC.software_name + " will do the rest. " + VarAC.software_name + " will configure the second VARA modem to run in MONITORING mode upon startup.\n\nIf you do not wish you launch a Monitoring VARA modem, simply leave this section empty.\n\nWould you like to learn more about how monitoring works and its limitations?";

        /// <summary>
        /// Phrased as a question, though the details present the restart as already decided.
        /// </summary>
        string messagebox_restart_required_header = "Restart required?";
        /// <summary>
        /// Asks only for OK, so an OK-only box matches it; the restart is described as going ahead.
        /// </summary>
        string messagebox_restart_required_details = "You've changed a parameter that requires a restart of " + VarAC.software_name + ".\n\n" + VarAC.software_name + " will now restart itself. Click OK to proceed. \n\nThis may take a few seconds. Please be patient.";

       
        string messagebox_label_email_what_is_my_email_address_header = "What is my email address?";
        /// <summary>
        /// Requires SMTP to be enabled for the address. The text writes the product name literally,
        /// not through software_name.
        /// </summary>
        string messagebox_label_email_what_is_my_email_address_details = "Enter the email address from which emails will be sent.\n\nEnsure that SMTP is enabled for this email to allow VarAC to send messages successfully.";

        
        string messagebox_label_email_what_is_limit_access_to_header = "What is limit access to?";
        /// <summary>
        /// Takes comma-separated callsigns. When the limit is off, any station can use the gateway.
        /// </summary>
        string messagebox_label_email_what_is_limit_access_to_details = "You can restrict which stations (callsigns) are allowed to use your email gateway. VarAC will only relay emails from the specified callsigns.\n\nIf disabled, anyone can use your email gateway.\n\nSeparate multiple callsigns with commas.";

        
        string messagebox_label_email_what_is_retries_limit_header = "What is retries limit?";
        /// <summary>
        /// Once failures pass the limit, the gateway shuts down until the issue is fixed, with a
        /// mark on the bottom status strip.
        /// </summary>
        string messagebox_label_email_what_is_retries_limit_details = "VarAC will attempt to relay messages through the email gateway up to a set limit. If sending fails, it will retry until the limit is reached. \n\nOnce exceeded, the email gateway will shut down until the issue is resolved.\nA visual indication will appear on the bottom status strip of the main VarAC screen.";

        
        string messagebox_label_email_auto_relay_header = "What is auto relay?";
        /// <summary>
        /// Relays only outbox VMails addressed to an email, and only when the linked station shows
        /// a gateway.
        /// </summary>
        string messagebox_label_email_auto_relay_details = "When the station you’re connected to indicates that a VMail-to-Email gateway is available, VarAC will automatically relay any VMails in your outbox that are addressed to an Email.\n\nIf this option is disabled, you’ll need to manually relay them from your outbox.";

        /// <summary>
        /// Heads the two reply options, YOUR EMAIL and EMAIL GATEWAY, listed in the details.
        /// </summary>
        string messagebox_what_is_email_gateway_default_reply_to_header = "What is default reply to destination?";
        /// <summary>
        /// The + joins here are between literals only, so the compiler merges them into one
        /// constant. Splitting a long text across lines costs nothing at run time. Texts that add
        /// VarAC.software_name or VarAC.ai_agent_name are joined when the form is constructed.
        /// </summary>
        string messagebox_what_is_email_gateway_default_reply_to_details = "Select the default reply method for VMail messages sent to email addresses via a gateway. You can always change this setting for individual VMail messages while composing them.\n\n" +
                                                                "- YOUR EMAIL:\nThe recipient replies directly to the email address you specify. By default, this is the email address configured in your profile, but you can enter a different one if needed.\n\n" +
                                                                "- EMAIL GATEWAY\nThe recipient replies through the gateway. Their response is delivered to the gateway's mailbox, stored as a VMail, and held for you to collect. You will receive a relay notification on your next beacon when a reply is waiting."; 

        string messagebox_what_is_enable_incoming_emails_header = "What is enable incoming emails?";
        /// <summary>
        /// Outgoing mail goes by SMTP and incoming by IMAP. Enabling this makes the gateway watch
        /// its account and forward new mail as parking VMails.
        /// </summary>
        string messagebox_what_is_enable_incoming_emails_details = "The Email Gateway can send VMails to email addresses via SMTP, but it can also transfer emails—and their replies—back to VMail recipients over the air using IMAP.\n\nEnable this option if you want the gateway to monitor its email account for new incoming messages and forward them as parking emails to your VMail inbox.\n\nRecipients can then collect these messages using the standard relay notification method.";    

        /// <summary>
        /// Title for the email announce help, whose two conditions also appear in the refusal text
        /// below.
        /// </summary>
        string messagebox_what_is_email_gateway_announce_header = "What is announce email gateway?";
        /// <summary>
        /// The two numbered steps appear word for word in the 'can't announce' text below. Keep the
        /// two texts matching so the help and the refusal give the same conditions.
        /// </summary>
        string messagebox_what_is_email_gateway_announce_details = "If your email gateway is open to all (not restricted to specific callsigns), you can announce it through your beacons.\n\nWhen other stations decode your beacon, they will see a clear indication that your station provides a public email gateway.\n\nTo activate this feature, you must:\n" +
                                                                   "1. Disable the 'Limit access to' setting in the email gateway.\n" +
                                                                   "2. Set your beacon type to 'ADVANCED' under the 'CQ/Beacon' tab.";

        /// <summary>
        /// A statement title for the refusal when the announce conditions are not met.
        /// </summary>
        string messagebox_email_gateway_cant_announce_header = "Can't announce email gateway";
        /// <summary>
        /// Same two conditions as the announce help above. Change them together.
        /// </summary>
        string messagebox_email_gateway_cant_announce_details = "To activate this feature, you must first:\n" +
                                                                 "1. Disable the 'Limit access to' setting in the email gateway.\n" +
                                                                 "2. Set your beacon type to 'ADVANCED' under the 'CQ/Beacon' tab.";

        /// <summary>
        /// Same refusal title form as the email gateway one, for the AI gateway.
        /// </summary>
        string messagebox_ai_gateway_cant_announce_header = "Can't announce AI gateway";
        /// <summary>
        /// Repeats the conditions given in the AI announce help, and must stay in line with it.
        /// </summary>
        string messagebox_ai_gateway_cant_announce_details = "To activate this feature, you must first:\n" +
                                                             "1. Disable the 'Limit access to' setting in the AI gateway.\n" +
                                                             "2. Set your beacon type to 'ADVANCED' under the 'CQ/Beacon' tab.";

        /// <summary>
        /// Refusal title for diplomas, whose only condition is the ADVANCED beacon type.
        /// </summary>
        string messagebox_diploma_cant_announce_header = "Can't announce Diploma";
        /// <summary>
        /// Diploma announcing needs only the ADVANCED beacon type. Unlike the gateway and BBS
        /// texts, it has no 'Limit access to' step.
        /// </summary>
        string messagebox_diploma_cant_announce_details = "To activate this feature, you must first set your beacon type to 'ADVANCED' under the 'CQ/Beacon' tab.";

        /// <summary>
        /// Heads the longest help here, made of five numbered setup steps.
        /// </summary>
        string messagebox_what_is_cluster_enabled_header = "What is enable multi-node cluster?";
        /// <summary>
        /// Five steps: step 2 says all profiles share one database by default, and step 5 limits
        /// the email gateway to a single instance. Each profile has its own ini file, named in the
        /// text as a VarAC_X.ini pattern.
        /// </summary>
        string messagebox_what_is_cluster_enabled_details = "A VarAC Cluster is an advanced setup that enables you to run multiple VarAC instances simultaneously, all connected to a shared database. Each instance operates with its own RIG and VARA modem, yet they work in sync to support powerful cross-band capabilities such as VMail forwarding and the Email gateway.\n\n" +
                                                            "Because all instances use the same shared database, any incoming VMail becomes instantly accessible across all bands. This effectively turns VarAC into a cross-band repeater for both VMails and Email messages.\n\n" +
                                                            "Additionally, the cluster allows others to perform tasks like 'last heard peaking'—helping them identify which band a specific callsign was recently heard on, whether through a beacon or CQ.\n\n" +
                                                            "Setting up a VarAC Cluster is straightforward:\n\n" +
                                                            "1. Create multiple VarAC profiles – Each should have its own VarAC_X.ini file, configured to work with a dedicated VARA modem and rig.\n\n" +
                                                            "2. Launch all profiles simultaneously – By default, they will all connect to the same shared VarAC database (VarAC.db).\n\n" +
                                                            "3. Enable Cluster Mode – In the settings of each instance, activate Cluster Mode and assign a shared Cluster ID to all.\n\n" +
                                                            "4. Adjust additional parameters – Explore and configure other available cluster settings as needed (see below).\n\n" +
                                                            "5. Email Gateway note – If you're running a VarAC Email Gateway, only one instance should be designated as the gateway handler. Refer to the Gateway Handler settings help for more details.";

        string messagebox_what_is_cluster_instance_number_header = "What is an instance number?";
        /// <summary>
        /// Instance numbers must be unique in the cluster and show on other consoles while that
        /// node is in a QSO or link.
        /// </summary>
        string messagebox_what_is_cluster_instance_number_details = "Each VarAC instance must have a unique instance number. This number is essential for various cluster operations, such as node-level logging, PTT lock synchronization, and identifying which instance is managing the Email Gateway.\n\n" +
                                                                    "When a cluster node is actively engaged in a QSO or link, its instance number will be displayed on the consoles of all other cluster nodes.";

        string messagebox_what_is_cluster_instance_name_header = "What is an instance name?";
        /// <summary>
        /// An empty name falls back to the instance number wherever data is shown per instance.
        /// </summary>
        string messagebox_what_is_cluster_instance_name_details = "Each instance can have a meaningful name. This name will be displayed wherever data is presented at the instance level.\n\n" +
                                                                   "If no name is specified, the instance ID (number) will be used instead.";

        string messagebox_what_is_cluster_counters_refresh_rate_sec_header = "What is counters refresh rate?";
        /// <summary>
        /// The interval is in seconds. Example: a value of 10 means the shared counters are fetched
        /// 60 / 10 = 6 times a minute.
        /// </summary>
        string messagebox_what_is_cluster_counters_refresh_rate_sec_details = "VarAC displays various counters, such as incoming VMail, relay notifications, alerts, and more. While each VarAC cluster node maintains its own counters, it's crucial that all nodes reflect the most up-to-date values.\n\n" +
                                                                              "This parameter defines the interval (in seconds) at which a VarAC instance fetches updated counters from the shared database and updates the UI accordingly.\n\n" +
                                                                              "There is no need to modify this setting during standard operation.";

        string messagebox_what_is_cluster_ptt_lock_header = "What is ptt lock?";
        /// <summary>
        /// Locks PTT on every other node while one node transmits, for a shared rig that can
        /// transmit on only one band at a time.
        /// </summary>
        string messagebox_what_is_cluster_ptt_lock_details = "If you're running VarAC on a shared rig that supports multi-band operation—such as a modern SDR—but only allows transmission on one band at a time, enable the PTT lock.\n\n" +
                                                             "When one VarAC cluster node is engaged in transmission, it will signal all other nodes to disable their PTT and refrain from transmitting until the active transmission is complete.\n\n" +
                                                             "When a PTT lock is in effect, the non-transmitting nodes will display a visual indication on their consoles";

        string messagebox_what_is_cluster_email_gateway_handler_header = "What is email gateway handler?";
        /// <summary>
        /// Only one handler per cluster, so the same email is not sent or received twice by
        /// different nodes.
        /// </summary>
        string messagebox_what_is_cluster_email_gateway_handler_details = "In a VarAC cluster that also functions as an email gateway, only one node should be designated as the gateway handler. This prevents multiple nodes from simultaneously sending or receiving the same emails, which could lead to duplicate incoming and outgoing messages.\n\n" +
                                                                          "Ensure that only one node in your VarAC cluster is configured as the email gateway handler.";

        string messagebox_what_is_cluster_broadcast_bridge_header = "What is broadcast bridge?";
        /// <summary>
        /// Two forms: &lt;CB&gt; anywhere in a broadcast, and &lt;CB:text&gt; from a station linked
        /// to this node. Copies go out as AUTHOR&gt;text cut to each band's broadcast length, so
        /// the same message can arrive shorter on one band than on another.
        /// </summary>
        string messagebox_what_is_cluster_broadcast_bridge_details = "The broadcast bridge lets a broadcast heard on one cluster node be sent again by every other node, so a message from a local VHF/UHF net reaches a wide-area HF net and the other way around.\n\n" +
                                                                      "A station asks for the bridge by adding <CB> anywhere in its broadcast text. Each node sends the copy as 'AUTHOR>text', trimmed to the broadcast length allowed on its own band.\n\n" +
                                                                      "A station linked to this node can also type <CB:text> to broadcast that text on all other nodes, and will get a confirmation from every node that sent it.\n\n" +
                                                                      "When the bridge is off, <CB> broadcasts are ignored and <CB:text> requests are rejected.";

        /// <summary>
        /// A statement title that tells the user a setting was changed for them.
        /// </summary>
        string messagebox_label_turning_on_parking_header = "VMail parking was enabled";
        /// <summary>
        /// Says the parking option was switched on because the email gateway needs it.
        /// </summary>
        string messagebox_label_turning_on_parking_details = "Your settings previously did not allow parking of VMails, which is required for the email gateway. The 'Parking VMail' option (under the QSO tab) has now been enabled";

        string messagebox_label_ai_what_is_enable_gateway_header = "What is an AI gateway?";
        /// <summary>
        /// Built with VarAC.ai_agent_name when the form is constructed, so it shows whatever name
        /// is set at that moment.
        /// </summary>
        string messagebox_label_ai_what_is_enable_gateway_details = "Enabling the AI gateway turns your VarAC station into an internet gateway powered by " + VarAC.ai_agent_name + ", an AI agent.\n\n" +
                                                                    "Instead of inefficient web browsing with heavy HTML overhead, " + VarAC.ai_agent_name + " provides a streamlined way to access online information.\n\n" +
                                                                    "Other operators can simply ask questions like 'How to build a field Yagi wire antenna?' and get direct answers through your station";

        /// <summary>
        /// Title for the key help, whose details end with a Yes/No question.
        /// </summary>
        string messagebox_label_ai_what_is_api_key_header = "What is an API Key?";
        /// <summary>
        /// Ends with a question about opening the key generator, so it needs a Yes/No box.
        /// </summary>
        string messagebox_label_ai_what_is_api_key_details = "VarAC leverages Google Gemini under the hood. Gemini provides both a free tier (with reasonable chat limits) and a paid option. For most users, the free tier is more than sufficient.\n\n" +
                                                             "How to generate a free Google Gemini API key:\n" +
                                                             "1. Go to https://aistudio.google.com/app/api-keys \n" +
                                                             "2. Click 'Create API Key'\n" +
                                                             "3. Copy the generated key and paste it here\n\n" +
                                                             "Would you like to open the Gemini key generator now?";

        string messagebox_label_ai_what_is_enable_chat_context_header = "What is AI chat context?";
        /// <summary>
        /// With context on, earlier questions in the conversation are taken into account; with it
        /// off, each question stands alone.
        /// </summary>
        string messagebox_label_ai_what_is_enable_chat_context_details = VarAC.ai_agent_name + " (the AI Agent) can operate with or without chat context. When context is enabled, " + VarAC.ai_agent_name + " remembers the entire conversation, allowing her to consider everything you’ve said or asked previously.\n\n" +
                                                                         "If context is disabled, she will respond to each question independently, without recalling earlier messages.\n\n" +
                                                                         "For a smoother, ongoing conversation, we recommend keeping context enabled.";

        string messagebox_label_ai_what_is_limit_response_characters_header = "What is limit response characters?";
        /// <summary>
        /// With the recommended 200-character limit and the stated 10–20% overage, a response can
        /// run to about 220–240 characters. Anything that measures transmit time from the limit
        /// should allow for that margin.
        /// </summary>
        string messagebox_label_ai_what_is_limit_response_characters_details = "You can set a character limit for AI responses, giving you precise control over the data transmitted over the air and helping ensure it doesn’t take too much time or bandwidth.\n\n" +
                                                                               "For an average HF link, we recommend keeping responses around 200 characters, while for FM use, you can allow a higher limit.\n\n" +
                                                                               "Please note that AI responses may slightly exceed the set limit; typically, an overage of 10–20% is acceptable.";

        /// <summary>
        /// The details make 0 mean no limit, as the note on that text says.
        /// </summary>
        string messagebox_label_ai_what_is_limit_interactions_per_qso_header = "What is limit interactions per QSO?";
        /// <summary>
        /// 0 is the documented value for no limit, so a count of zero must not be read as blocking
        /// every question.
        /// </summary>
        string messagebox_label_ai_what_is_limit_interactions_per_qso_details = "You can limit the number of questions an operator can ask the AI during a QSO.\n\n" +
                                                                                 "This helps prevent users from exceeding the limits set by your AI provider (Gemini) and ensures operators don’t abuse your AI service.\n\n" +
                                                                                 "Set to 0 if you don’t want to enforce a limit.";

        string messagebox_label_ai_what_is_limit_access_to_callsigns_list_header = "What is limit access to callsigns?";
        /// <summary>
        /// Comma-separated callsigns, the same form as the email and BBS limits.
        /// </summary>
        string messagebox_label_ai_what_is_limit_access_to_callsigns_list_details = "You can restrict your AI gateway service to specific callsigns.\n\n" +
                                                                                    "Simply provide a comma-separated list of the callsigns you want your AI gateway to serve.";

        string messagebox_what_is_ai_customize_prompt_header = "What is AI prompt customization?";
        /// <summary>
        /// Custom instructions are added alongside the built-in ones, not in place of them.
        /// </summary>
        string messagebox_what_is_ai_customize_prompt_details = "If you want to customize your AI agent’s responses, you can add additional instructions that will be used alongside the built-in, hard-coded instructions.\n\n" +
                                                                "You can use these instructions in many ways, including:\n\n" +
                                                                "- Narrowing the agent’s responses to a specific domain or topic.\n" +
                                                                "- Controlling the tone and style of its responses.\n" +
                                                                "- Providing additional context or data that the agent should consider when answering.\n" +
                                                                "- Defining specific rules or preferences for how it should respond.";

        string messagebox_label_ai_what_is_translate_language_header = "What is AI translate language?";
        /// <summary>
        /// Sets the default target language for translating broadcasts, chats and VMails.
        /// </summary>
        string messagebox_label_ai_what_is_translate_language_details = "When connected to an AI engine, you can use it to accurately translate text in various areas such as Broadcasts, Chats, and VMails.\n\n" +
                                                                        "Select the default language you want AI translations to use.";

        string messagebox_what_is_ai_gateway_announce_header = "What is announce AI gateway?";
        /// <summary>
        /// Its two numbered steps match the AI refusal text above word for word.
        /// </summary>
        string messagebox_what_is_ai_gateway_announce_details = "If your AI gateway is open to all (not restricted to specific callsigns), you can announce it through your beacons.\n\n" +
                                                                "When other stations decode your beacon, they will see a clear indication that your station provides a public AI gateway.\n\n" +
                                                                "To activate this feature, you must:\n" +
                                                                "1. Disable the 'Limit access to' setting in the AI gateway.\n" +
                                                                "2. Set your beacon type to 'ADVANCED' under the 'CQ/Beacon' tab.";

        /// <summary>
        /// Title for the model name help, whose default name is quoted as literal text.
        /// </summary>
        string messagebox_what_is_ai_model_name_header = "What is AI model name?";
        /// <summary>
        /// The default model name is quoted as literal text. If the default changes, this string
        /// has to be updated by hand.
        /// </summary>
        string messagebox_what_is_ai_model_name_details = "The AI Gateway uses Gemini models. Since the model name may change from time to time by google, you can update it here.\n\n" +
                                                            "The default model is 'gemini-flash-latest'\n\n" +
                                                            "PLEASE NOTE: Do not change this setting unless you know the exact model name you want to use.";

        /// <summary>
        /// A generic warning title that does not name the setting it belongs to.
        /// </summary>
        string messagebox_change_ai_model_alert_header = "ATTENTION!";
        /// <summary>
        /// Goes with a change of the model name; an invalid or unavailable name stops the AI
        /// gateway.
        /// </summary>
        string messagebox_change_ai_model_alert_details = "Entering an invalid or unavailable model name will prevent the AI Gateway from working.\n\n" +
                                                           "Only change this setting if you know exactly what you’re doing; otherwise, leave it as is.";

        string messagebox_label_bbs_what_is_bbs_header = "What is a VarAC BBS?";
        /// <summary>
        /// Any file type can be shared, from images and executables to plain text notices.
        /// </summary>
        string messagebox_label_bbs_what_is_bbs_details = "BBS is a file server that lets stations connected to you download files directly from your system.\n\n" +
                                                          "You can store all shared files in a dedicated directory, and any connected station can view the file list and download what it needs.\n\n" +
                                                          "Files can be of any type—images, executables, or even simple text files that function like an old-fashioned bulletin board.";

        string messagebox_bbs_what_is_bbs_dir_header = "What is BBS directory?";
        /// <summary>
        /// Everything in the directory can be found and downloaded by connected stations, hence the
        /// virus-scan request.
        /// </summary>
        string messagebox_bbs_what_is_bbs_dir_details = "All files stored in the BBS directory can be discovered and downloaded by connected stations.\n\nPlease make sure to scan these files for viruses.";

        string messagebox_label_bbs_what_is_limit_access_to_callsigns_header = "What is limit access to callsigns?";
        /// <summary>
        /// Comma-separated callsigns, the same form as the AI and email limits.
        /// </summary>
        string messagebox_label_bbs_what_is_limit_access_to_callsigns_details = "You can restrict your BBS service to specific callsigns.\n\n" +
                                                                                "Simply provide a comma-separated list of the callsigns you want your BBS to serve.";

        string messagebox_what_is_bbs_announce_header = "What is announce BBS?";
        /// <summary>
        /// Lists the same two conditions as the email and AI announce texts, applied to the BBS.
        /// </summary>
        string messagebox_what_is_bbs_announce_details = "If your BBS is open to all (not restricted to specific callsigns), you can announce it through your beacons.\n\n" +
                                                         "When other stations decode your beacon, they will see a clear indication that your station provides a public BBS.\n\n" +
                                                         "To activate this feature, you must:\n" +
                                                         "1. Disable the 'Limit access to' setting in the BBS.\n" +
                                                         "2. Set your beacon type to 'ADVANCED' under the 'CQ/Beacon' tab.";

        string messagebox_what_is_diploma_announce_header = "What is announce diploma?";
        /// <summary>
        /// Sets no access or beacon-type condition, while the diploma refusal text above requires
        /// the ADVANCED type.
        /// </summary>
        string messagebox_what_is_diploma_announce_details = "If you have achieved a diploma, you can announce it through your beacons.\n\n" +
                                                            "When other stations decode your beacon, they will see a clear indication of your diploma, helping your beacon stand out from the rest.";                                   

        /// <summary>
        /// Public again from here on, so the Pactor, rotator, ALE, cluster and API texts can be
        /// read from outside Form4, like the first block.
        /// </summary>
        public string messagebox_remember_pactor_audio_level_per_band_header = "What is 'remember Pactor audio level per band' ?";
        /// <summary>
        /// States that one value covers both FSKA and PSKA. If the two are ever stored apart, this
        /// note has to go.
        /// </summary>
        public string messagebox_remember_pactor_audio_level_per_band_details = "Different bands may necessitate varying Pactor modem audio levels.\nBy default, " + VarAC.software_name + " retains the last audio (TUNE) level associated\nwith each operated band.\n\nEnabling this feature enables " + VarAC.software_name + " to adjust the audio level\nwhen transitioning between bands.\n\nPLEASE NOTE: This setting currently applies the same value to both FSKA and PSKA.";

        public string messagebox_what_is_log_pactor_commands_header = "What is log Pactor commands ?";
        /// <summary>
        /// Same wording as the earlier command-logging text, but for the PACTOR modem and with
        /// software_name used throughout.
        /// </summary>
        public string messagebox_what_is_log_pactor_commands_details = VarAC.software_name + " communicates with the PACTOR modem through a dedicated interface that handles the exchange of commands.\nYou can log these commands to a file for analysis or debugging purposes.\n\nHowever, keep in mind that the log file can grow large, so it is not recommended to keep logging enabled continuously.";

        public string messagebox_remember_what_is_pactor_maximum_packet_retries_header = "What is log Pactor maximum packet retries?";
        /// <summary>
        /// A packet that still fails after this many retries ends the link with a disconnect.
        /// </summary>
        public string messagebox_remember_what_is_pactor_maximum_packet_retries_details = "During an active link, the Pactor modem may fail to decode incoming packets due to propagation or noise.\n\nThis parameter defines how many retry attempts the modem will make to receive a packet before giving up and disconnecting.";

        public string messagebox_what_is_modem_auto_restart_limit_header = "What is modem auto-reconnect attempts?";
        /// <summary>
        /// UNLIMITED removes the cap, so reconnect attempts go on until the modem is back.
        /// </summary>
        public string messagebox_what_is_modem_auto_restart_limit_details = "If the connection between " + VarAC.software_name + " and the modem is lost, " + VarAC.software_name + " tries to reconnect to the modem automatically.\n\nThis parameter sets how many times it will try. Choose UNLIMITED to keep trying until the modem is back.";

        public string messagebox_what_is_pactor_cw_id_header = "What is send CW (Morse code) ID?";
        /// <summary>
        /// The CW ID is sent after the link ends, for places whose rules require on-air
        /// identification.
        /// </summary>
        public string messagebox_what_is_pactor_cw_id_details = "Some regulations require every station on the airwaves to identify itself using its callsign.\n\nWhile " + VarAC.software_name + " includes callsigns as part of the link, Pactor transmissions are not easily decoded by third parties.\n\nTo address this, the CW ID feature sends a short identification after the link ends, transmitting your callsign in CW (Morse code), which is much easier to decode.\n\nEnable this option if your local regulations require on-air self-identification in this manner.";

        public string messagebox_what_is_pactor_rig_ttl_header = "What is rig TTL?";
        /// <summary>
        /// Checked means TTL and unchecked means V24. The checkbox state alone picks the voltage
        /// level.
        /// </summary>
        public string messagebox_what_is_pactor_rig_ttl_details = "Select the communication voltage level between your Pactor modem and transceiver. Checked (TTL) is standard for most modern radios using 3.5mm 'Remote' or CI-V jacks (like Icom or newer Yaesu), while unchecked (V24) is typically required for older transceivers featuring a native 9-pin DB9 serial port (such as the Kenwood TS-850).\n\nTo determine the correct setting, verify your radio's manual for 'RS232C' (V24) versus 'Logic Level' or 'CI-V' (TTL) compatibilitys.";

        public string messagebox_label_what_is_pactor_rig_control_type_header = "What is RIG control type?";
        /// <summary>
        /// The choices are MODEM or DIRECT. Either way PTT stays with the modem; only non-PTT
        /// control such as frequency and mode changes follows this setting.
        /// </summary>
        public string messagebox_label_what_is_pactor_rig_control_type_details = "Some SylaRio functions require controlling the transceiver, such as changing frequency during a link. There are two ways to configure transceiver control:\n\n> MODEM – Your modem is connected directly to the transceiver through an ACC/CAT interface. In this configuration, all transceiver control commands are sent via the modem. This is the most common setup and should be selected if your modem is connected to the radio through the ACC/CAT interface.\n\n> DIRECT – Select this option if your modem is not connected to the transceiver, and you want SylaRio to control the radio directly using CAT commands (COM port) or through an external control interface such as FLRig, Hamlib, OmniRig, etc. When using this option, you must configure the transceiver connection in the Rig Settings tab.\n\nImportant: Regardless of the selected option, PTT is always controlled by the modem. This setting applies only to non-PTT transceiver operations, such as frequency changes, mode changes, and similar control functions.";

        public string messagebox_what_is_pactor_robust_connect_header = "What is always robust connect?";
        /// <summary>
        /// Some older modems lack Robust Connect, and the main-screen toggle can change it for each
        /// connection.
        /// </summary>
        public string messagebox_what_is_pactor_robust_connect_details = "Pactor Robust Connect is a feature designed to improve the chances of successfully establishing a connection under poor or extreme conditions.\n\nWhen enabled, the modem will attempt to initiate connections using the Robust Connect method by default.\n\nHowever, if you are connecting to stations using older Pactor modems such as Z-80 PTC or PTCplus, you should disable this feature, as these devices do not support the Robust Connect protocol.\n\nYou can always enable or disable this option manually on the main screen before initiating a connection, depending on the station you are trying to reach.";

        /// <summary>
        /// The 7000-mile default in the details is worked into kilometres in the note on that text.
        /// </summary>
        public string messagebox_what_is_pactor_auto_long_path_header = "What is auto long-path mode?";
        /// <summary>
        /// The 7000-mile default is about 11,265 km (7000 × 1.609). A user working in kilometres
        /// who wants the same trigger has to convert it that way. The figure is literal text, so a
        /// change of the default threshold must be made here as well.
        /// </summary>
        public string messagebox_what_is_pactor_auto_long_path_details = "Pactor modems rely on precise timing synchronization between both stations. Over long distances, radio propagation delays can interfere with this timing and affect connection reliability.\n\nTo address this, the modem provides a Long-Path mode, which increases the transmit and receive cycle durations to compensate for these delays.\n\nThis feature can automatically enable Long-Path mode based on the distance to the station you are connecting to, using its locator. You can define the distance threshold at which Long-Path mode will be activated. The default value of 7000 miles is recommended, but you can adjust it as needed.\n\nNote: Some SDR systems introduce additional latency, which may require Long-Path mode to be enabled at all times.";

        public string messagebox_what_is_pactor_maximum_pactor_level_header = "What is maximum pactor level?";
        /// <summary>
        /// Level changes requested during a link go back to the last selected level when the link
        /// ends.
        /// </summary>
        public string messagebox_what_is_pactor_maximum_pactor_level_details = "You can limit the default PACTOR level that your modem initializes with on startup.\n\nThis is useful when you want to operate at a specific PACTOR level due to bandwidth limitations, noise sensitivity, or other operating preferences.\n\nYou can always override this default setting from the main screen before initiating a connection by using the 'PLevel' dropdown.\n\nAccept Mid-Link PACTOR Level Changes: When enabled, your station will accept PACTOR level changes requested by the other station during an active link.Once the link ends, the PACTOR level returns to the last selected level.";

        public string messagebox_what_is_pactor_quick_disconnect_header = "What is quick disconnect?";
        /// <summary>
        /// Quick disconnect clears the outgoing buffer first. Unticking the box waits for queued
        /// data to be sent before disconnecting.
        /// </summary>
        public string messagebox_what_is_pactor_quick_disconnect_details = "While transmitting a long message or transferring a file, you may wish to disconnect immediately. Using Abort may leave the remote station retrying until its timeout is exhausted.\n\nQuick Disconnect clears the outgoing buffer and immediately initiates the graceful disconnect sequence.\n\nIf you prefer to disconnect only after all queued data has been transmitted, disable this option.";

        public string messagebox_what_is_pactor_crc_hostmode_header = "What is error-free modem control?";
        /// <summary>
        /// Checked means JHOST4/JHOST5 with CRC; unchecked means JHOST1 without it.
        /// </summary>
        public string messagebox_what_is_pactor_crc_hostmode_details = "Advanced setting: Do not disable unless instructed by Technical Support!\n\nPACTOR modems support two host communication modes (traffic between the modem and the PC):\n\n>> JHOST1: Standard host mode without CRC protection. (Unchecked)\n>> JHOST4/JHOST5: CRC-protected host mode that detects communication errors between the PC and the modem. (Checked)\n\nThis option is enabled by default to improve reliability and protect against communication errors caused by electrical/RF noise or temporary PC/modem communication glitches.";

        public string messagebox_what_is_pactor_beacon_cq_protocol_header = "What is Beacons/CQ protocol?";
        /// <summary>
        /// Three choices: UNPROTO, RUP and BOTH. BOTH sends each CQ or beacon by both methods for
        /// mixed networks.
        /// </summary>
        public string messagebox_what_is_pactor_beacon_cq_protocol_details = "There are two ways a PACTOR modem can transmit CQ/Beacon:\n\n>> UNPROTO: Supported by all legacy PACTOR modems, including the PTC series and the DR-7400/DR-7800.\n>> RUP: A newer transmission method introduced with the DR-9400.\n\nRUP offers significantly better noise immunity and performs much better under weak-signal and harsh band conditions than UNPROTO.\n\nSELECT BOTH If you want your Beacons and CQ transmissions to be received by stations using both legacy and newer modems. This transmits using both UNPROTO and RUP for maximum compatibility.\n\nSELECT RUP If your network consists exclusively of DR-9400 (or newer) modems.";

        public string messagebox_what_is_pactor_broadcast_protocol_header = "What is broadcast protocol?";
        /// <summary>
        /// Same three choices as for beacons and CQ, plus an override on each broadcast when it is
        /// sent.
        /// </summary>
        public string messagebox_what_is_pactor_broadcast_protocol_details = "There are two ways a PACTOR modem can transmit a Broadcast:\n\n>> UNPROTO: Supported by all legacy PACTOR modems, including the PTC series and the DR-7400/DR-7800.\n>> RUP: A newer transmission method introduced with the DR-9400.\n\nRUP offers significantly better noise immunity and performs much better under weak-signal and harsh band conditions than UNPROTO.\n\nSELECT BOTH to have your Broadcasts received by stations using both legacy and newer modems. This transmits using both UNPROTO and RUP for maximum compatibility.\n\nSELECT RUP if your network consists exclusively of DR-9400 (or newer) modems.\n\nYou can always change the transmission method at the Broadcast level when sending a Broadcast.";

        public string messagebox_what_is_pactor_dcd_sensitivity_header = "What is DCD sensitivity?";
        /// <summary>
        /// PACTOR marks the channel busy only for PACTOR signals; ALL marks it busy for any
        /// traffic, including voice.
        /// </summary>
        public string messagebox_what_is_pactor_dcd_sensitivity_details = "The modem can detect traffic on the operating frequency and signal SylaRio to pause transmission until the frequency is clear.\n\n- PACTOR: The modem will signal the frequency as busy only when PACTOR signals are detected.\n\n- ALL: The modem will signal the frequency as busy when any type of traffic, including voice, is detected.\n\nIf the frequency you operate on has constant QRN/QRM and you want the modem to ignore it, set this option to PACTOR.";

        public string messagebox_what_is_pactor_load_last_use_link_settings_when_connecting_header = "What is load last link settings when connecting?";
        /// <summary>
        /// Remembers Long Path and PACTOR Level for each station and applies them on every later
        /// connect.
        /// </summary>
        public string messagebox_what_is_pactor_load_last_use_link_settings_when_connecting_details = "For each station, you can choose two connection parameters: Long Path and PACTOR Level.\n\nYou may prefer a specific combination for certain stations—for example, always using PACTOR 2 for a weak link, or Long Path for a station where you experience transmission delays.\n\nEnable this option to have SylaRio remember the last-used Long Path and PACTOR Level for each station and automatically apply them every time you connect.";

        public string messagebox_what_is_pactor_debug_modem_mode_header = "What is debug modem mode?";
        /// <summary>
        /// The levels are cumulative: each includes everything in the level before it, so Level 5
        /// logs all five kinds of data. Adding a level means extending the chain in this text.
        /// </summary>
        public string messagebox_what_is_pactor_debug_modem_mode_details = "Enabling modem debug mode writes a large amount of information to the log, including data received from the modem internals such as live status, buffer data, statistics, and more.\n\nThis helps the " + VarAC.software_name + " team diagnose issues on your end. However, it puts significant load on the system and may cause slowdowns or instability.\n\nOnly enable debug mode if instructed by the " + VarAC.software_name + " development team, and make sure to disable it afterward.\n\n- OFF\n- Level 1: Data Out: Delayed echo (for sender)\n- Level 2: Level 1 + Data In: Incoming data pipe + Incoming unproto (for receiver)\n- Level 3: Level 2 + Status byte (ch. 254) + GPS (ch. 249) + Waterfall\n- Level 4: Level 3 + Rig data (channel 253)\n- Level 5: Level 4 + CRC hostmode data";

        public string messagebox_what_is_pactor_encryption_method_header = "What is encryption method?";
        /// <summary>
        /// Per this text, AUTO_ENFORCED refuses only outgoing links to stations without encryption,
        /// while incoming unencrypted links are still accepted. The option names listed are plain
        /// text and have to match what the user can pick.
        /// </summary>
        public string messagebox_what_is_pactor_encryption_method_details = "You can enable encryption, BUT only do this if you have permission from your local authorities.\n" +
                                                                           "Here’s what each option means:\n\n" +
                                                                           "- DISABLED: No encryption at all.\n\n" +
                                                                           "- KEY: Fixed Key (Shared Password). Encryption is on using a fixed password you set.\n" +
                                                                                "Both sides must use the exact same password, or the connection will fail.\n\n" +
                                                                           "- AUTO: Encryption is created automatically for each connection using the Diffie-Hellman \n" +
                                                                                "(ECDH) algorithm to automatically negotiate a unique encryption key for every session.\n" +
                                                                                "When connnecting (outgoing connections), if the other side does not support this, it will still connect without encryption.\n\n" +
                                                                           "- AUTO_ENFORCED: Same automatic encryption as AUTO but \n" +
                                                                                            "When connecting (outgoing connections), if the other side does not support this, the connection will not work.\n" +
                                                                                            "PLEASE NOTE: When receiving (incoming connections), it can still accept unencrypted connections.";

        public string messagebox_label_what_is_pactor_cs_delay_ms_header = "What is CS Delay?";
        /// <summary>
        /// 'KEEP' leaves the modem's current level unchanged. CS Delay applies only once an
        /// incoming connection is up, unlike TX Delay below.
        /// </summary>
        public string messagebox_label_what_is_pactor_cs_delay_ms_details = "CS Delay is a brief pause your modem takes after receiving a data packet before sending an acknowledgment (ACK).\n\n" +
                                                                            "Because many radios use slow mechanical relays to switch between transmitting and receiving, replying too fast can cause the other station to 'miss' the start of your response.\n\n" +
                                                                            "If the other person has a slow radio and struggles to hear your replies despite a strong signal, increase this setting.\n\n" +
                                                                            "Select 'KEEP' to leave your modem's current CS Delay level unchanged.\n\n" +
                                                                            "Please note that CS Delay only comes into play once an incoming connection has been established.";

        public string messagebox_label_what_is_pactor_tx_delay_ms_header = "What is TX Delay?";
        /// <summary>
        /// TX Delay is the wait after PTT before audio is sent. Raising it is the remedy when the
        /// start of messages is clipped.
        /// </summary>
        public string messagebox_label_what_is_pactor_tx_delay_ms_details = "TX Delay is the time your modem waits after keying your radio's transmitter (PTT) before sending audio data.\n\n" +
                                                                            "This ensures your radio fully switches to transmit mode and reaches full power before transmitting.\n\n" +
                                                                            "If the other station reports that the start of your messages is being 'clipped' or cut off, increase this delay to give your radio's circuits and relays more time to engage.\n\n" +
                                                                            "Select 'KEEP' to leave your modem's current TX Delay level unchanged.";

        public string messagebox_what_is_what_is_pactor_show_on_air_traffic_header = "What is show on-air traffic?";
        /// <summary>
        /// Traffic seen while not connected is shown in the datastream as 'TRAFFIC' data.
        /// </summary>
        public string messagebox_what_is_what_is_pactor_show_on_air_traffic_details = "This feature is intended for screen-less Pactor devices such as the DR-9400.\n\nWhen the modem monitors the frequency while not connected and detects on-air traffic, such as connection requests, enabling this option will display the detected activity in the datastream as 'TRAFFIC' data.";

        public string messagebox_what_is_pactor_modem_exit_commands_header = "What modem exit commands?";
        /// <summary>
        /// Commands are separated by |. Example: 'A|B' runs command A and then command B on the
        /// modem when the program exits.
        /// </summary>
        public string messagebox_what_is_pactor_modem_exit_commands_details = "Upon startup, SylaRio sets certain PACTOR modem parameters to support its functionality and requirements.\n\nThis may override settings you need for other software.\n\nTo restore specific settings when SylaRio exits, enter the required commands here. SylaRio will automatically execute them on the modem upon exit.\n\nNOTE: Use | to separate multiple commands.";

        public string messagebox_what_is_pstrotator_auto_rotate_header = "What is auto rotate?";
        /// <summary>
        /// Three modes. INBOUND-OUTBOUND includes everything OUTBOUND does and adds incoming
        /// connections, which may be unattended links.
        /// </summary>
        public string messagebox_what_is_pstrotator_auto_rotate_details = "Automatically keep your antenna pointed in the optimal direction for maximum link performance.\n\nWhen enabled, a rotate command is automatically sent to the antenna controller based on the direction of the station being contacted.\n\nDISABLED — Auto Rotate is turned off.\nOUTBOUND — Automatically rotate the antenna when you actively attempt to connect to another station.\nINBOUND-OUTBOUND — Includes outbound connections, plus automatically rotates the antenna for incoming connections.\n\nNote: An incoming connection may also be an unattended link, so INBOUND-OUTBOUND mode ensures the antenna is automatically positioned correctly even when an incoming connection is established without operator intervention.";

        public string messagebox_what_is_pstrotator_default_azimuth_header = "What is default azimuth?";
        /// <summary>
        /// The azimuth is given in degrees and is sent at startup and after each link, so auto
        /// rotation moves away from it only while a link is up.
        /// </summary>
        public string messagebox_what_is_pstrotator_default_azimuth_details = "Set a fixed azimuth (in degrees) that will be sent to the antenna rotator at startup and whenever a link ends.\n\nThis keeps your antenna at your preferred standby position before and after a link.\n\nNote: Default Azimuth works alongside Auto Rotation. When Auto Rotation is enabled, the antenna can still automatically rotate to the required azimuth when connecting to a station. After the link ends, it will return to the Default Azimuth.";

        public string messagebox_what_is_ale_header = "What is ALE?";
        /// <summary>
        /// Names three requirements: rig frequency control, a scanner list and allowed QSY
        /// frequency ranges.
        /// </summary>
        public string messagebox_what_is_ale_details = "ALE (Automatic Link Establishment) uses your frequency scanner list to find the best channel to a station automatically.\n\n" +
                                                       "While idle, " + VarAC.software_name + " scans your scanner frequencies and beacons on them.\n\n" +
                                                       "When you connect to a callsign, " + VarAC.software_name + " looks at the SNR of that station's recent beacons and moves to the frequency where it was heard best before connecting.\n\n" +
                                                       "During a link, if the SNR drops below the threshold, you will be offered to change frequency to the next best known frequency for that station.\n\n" +
                                                       "Once enabled, click the frequency schedule button until it shows 'ALE ON'.\n\n" +
                                                       "ALE requires RIG frequency control, a configured scanner list and allowed QSY frequency ranges.";

        public string messagebox_what_is_mid_link_qsy_snr_threshold_header = "What is SNR threshold?";
        /// <summary>
        /// Lower (more negative) values trigger later. At -18 the link must be worse than at -5
        /// before a suggestion appears. The 20-second hold time is fixed text here.
        /// </summary>
        public string messagebox_what_is_mid_link_qsy_snr_threshold_details = "The SNR level (dB) below which ALE considers the link to be deteriorating.\n\n" +
                                                                              "When either your SNR or the remote station's SNR stays below this value for more than 20 seconds, " + VarAC.software_name + " will suggest to change frequency to the next best known frequency for that station.\n\n" +
                                                                              "Lower values (e.g. -18) will trigger fewer suggestions. Higher values (e.g. -5) will trigger suggestions earlier.";

        public string messagebox_what_is_ale_skip_connect_approval_header = "What is skip connect approval?";
        /// <summary>
        /// Skipping approval always uses the recommended frequency, without showing the beacon
        /// history form.
        /// </summary>
        public string messagebox_what_is_ale_skip_connect_approval_details = "When ALE is on and you connect to a station, " + VarAC.software_name + " shows the beacon history that drives its frequency choice and lets you approve or change it.\n\n" +
                                                                              "Enable this to skip that form and always connect on the recommended frequency automatically.";

        public string messagebox_what_is_cluster_db_busy_timeout_sec_header = "What is Database timeout?";
        /// <summary>
        /// The 1-second default is stated as a literal. If the default timeout changes, this text
        /// must change with it.
        /// </summary>
        public string messagebox_what_is_cluster_db_busy_timeout_sec_details = "When working with a cluster, multiple " + VarAC.software_name + " instances read and write to the same database, which acts as a shared 'brain'. This can cause temporary database locks.\n\n" +
                                                                                "By default, VarAC waits up to 1 second for a database transaction to complete.\n\n" +
                                                                                "If you see frequent database errors in the " + VarAC.software_name + " log, gradually increase this value until the errors stop.";

        public string messagebox_what_is_api_header = "What is the API?";
        /// <summary>
        /// &lt;Local port&gt; and &lt;token&gt; are angle-bracket wording for the reader. Code that
        /// looks for doubled-brace tokens will leave them untouched.
        /// </summary>
        public string messagebox_what_is_api_details = "Lets your own programs and scripts on this PC use " + VarAC.software_name + ": connect to a station, send and read chat messages, and see the link state.\n\n" +
                                                       "They call http://127.0.0.1:<Local port>/api/v1/ and send the token with every request (Authorization: Bearer <token>). COPY puts the token on the clipboard.\n\n" +
                                                       "Keep the token secret. REGENERATE makes a new one: programs that use the old token stop working once you save.";

        public string messagebox_what_is_api_lan_header = "What is LAN access?";
        /// <summary>
        /// {{pc_name}} is a literal token, like the ones in the self-report text, and must be
        /// replaced by exact match before display. The angle-bracket parts (&lt;LAN port&gt;) are
        /// reader-facing wording and do not use the doubled-brace form.
        /// </summary>
        public string messagebox_what_is_api_lan_details = "Lets phones and other PCs on your local network use the API over HTTPS, with the same token.\n\n" +
                                                           "They connect to https://{{pc_name}}:<LAN port>/api/v1/ and either trust the exported certificate (EXPORT) or pin its fingerprint (COPY).\n\n" +
                                                           "Only addresses of your local network get in. Works while Enable API is ticked. Windows Firewall asks once: allow Private networks.";

        public string messagebox_api_qr_save_first_header = "QR code";
        /// <summary>
        /// The QR code comes from the API settings currently running, not the unsaved ones on
        /// screen. That is why the steps end with save, close and reopen.
        /// </summary>
        public string messagebox_api_qr_save_first_details = "The QR code is made from the API settings that are running now.\n\n" +
                                                             "Tick Enable API and Allow LAN access, save and close the settings window, then open it again and press QR CODE.";

        public string messagebox_what_is_map_open_on_startup_header = "What is open map on startup?";
        /// <summary>
        /// The map reopens where the user last left it.
        /// </summary>
        public string messagebox_what_is_map_open_on_startup_details = "Open the map window automatically on startup.\n\n" +
                                                                       "The map remembers where you last left it and reopens there.";

        public string messagebox_what_is_pactor_modem_panel_open_on_startup_header = "What is open virtual panel on startup?";
        /// <summary>
        /// Limited to a named range of modems, so the checkbox has no effect on other hardware.
        /// </summary>
        public string messagebox_what_is_pactor_modem_panel_open_on_startup_details = "Enable this to open the modem virtual panel (on-screen panel emulation) automatically at startup.\n\nPlease note: This is supported only on DR-9400 modems and later.";

        public string messagebox_what_is_cluster_gps_mode_header = "What is cluster GPS sharing?";
        /// <summary>
        /// Three modes: PUBLISHER, CONSUMER and OFF. A consumer uses the position from the most
        /// recent publisher, with every keepalive as the carrier.
        /// </summary>
        public string messagebox_what_is_cluster_gps_mode_details = "If you want to serve GPS data to all your Cluster nodes, you can configure one node to access the GPS device and act as the publisher, while all other nodes consume this data and use it when needed.\n\n" +
                                                                    "Here are the options you can set for each node:\n\n" +
                                                                    "PUBLISHER: This node reads its GPS position and publishes it to the Cluster with every keepalive.\n\n" +
                                                                    "CONSUMER: This node has no GPS device and uses the position received from the most recent publisher in the Cluster.\n\n" +
                                                                    "OFF: No GPS data sharing.";

        /// <summary>
        /// One header serves both details texts that follow. Only one of them fits a given change,
        /// depending on whether the node became PUBLISHER or CONSUMER.
        /// </summary>
        public string messagebox_cluster_gps_mode_changed_gps_header = "GPS setting changed";
        /// <summary>
        /// Says 'before saving', so it is meant for a change that has not been saved yet.
        /// </summary>
        public string messagebox_cluster_gps_mode_changed_gps_enabled = "The GPS module (GPS tab) has been ENABLED because this node is now the Cluster GPS PUBLISHER.\n\nMake sure the GPS COM port settings are correct before saving.";
        /// <summary>
        /// Gives the reverse case to the enabled text: a consumer must not read its own GPS device.
        /// </summary>
        public string messagebox_cluster_gps_mode_changed_gps_disabled = "The GPS module (GPS tab) has been DISABLED because this node is now a Cluster GPS CONSUMER.\n\nA consumer takes its position from the Cluster publisher and must not read a GPS device of its own.";

        public string messagebox_api_ask_for_api_kit_header = "What is an API kit?";
        /// <summary>
        /// Ends with a question about requesting the kit, so it needs a Yes/No box.
        /// </summary>
        public string messagebox_api_ask_for_api_kit_details = "The API Kit is designed for teams that want to integrate their own software with SylaRio. It includes full API documentation and sample code to help you get started.\n\nTo request the API Kit, please contact SylaRio Support and provide some details about your intended integration and the capabilities you wish to implement.\n\nWould you like to submit a request for the API Kit?";

        /// <summary>
        /// Takes the ini path as its only argument. By the time this body runs, every text above
        /// and both SerialPort objects have already been created for this instance.
        /// </summary>
        public Form4(string ini_file)
        {
            // Field initializers run before this body, so the default ini name built from
            // VarAC.software_name is always replaced by the caller's path. The argument is stored
            // as given. A null stays null, and a relative name passed later to .NET file APIs
            // resolves against the process's current directory, not the folder of the executable.
            this.varac_ini_file = ini_file;
            // The path is set before InitializeComponent, so any code reached while the controls
            // are being built already sees the caller's file and not the default name. Swapping
            // these two lines would expose the default during that call.
            this.InitializeComponent();
        }

    }
}
