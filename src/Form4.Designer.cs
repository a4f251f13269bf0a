namespace VarAC
{
    public partial class Form4 : System.Windows.Forms.Form
    {
        public string ptt_method = "";
        public string freq_method = "";
        public string cat_control_method = "";
        public bool first_load = true;

        public System.IO.Ports.SerialPort dtr_rts_port = new System.IO.Ports.SerialPort();
        public System.IO.Ports.SerialPort port = new System.IO.Ports.SerialPort();

        public string varac_ini_file = VarAC.software_name + ".ini";

        public string text_backup_in_progress = "Backup in progress...";
        public string text_backup_completed = "Backup completed";

        public string label_send_test_email_status_sending = "SENDING...";
        public string label_send_test_email_status_success = "SUCCESS";
        public string label_send_test_email_status_failed = "FAILED";

        public string messagebox_what_is_frequency_offset_header = "What is frequency offset?";
        public string messagebox_what_is_frequency_offset_details = "Some RIGs VFOs are not well calibrated and has a certain offset (drift)\n" +
			"from the real frequency.\n\n" +
			"Set this offset in Hz (ex: 200 or -200) and every time " + VarAC.software_name + " will change\n" +
			"your RIG frequency, it will adjust it according to your offset.\n\n" +
			"Set to '0' (zero) to disable this features.\n\n" +
			"PLEASE NOTE:\n" +
			"If you enable this feature, disable the ‘Read frequency’ checkbox so\n" +
			VarAC.software_name + " will not read your RIG offset frequency, which will mess with the\n" +
			VarAC.software_name + " ability to perform its tasks.";

		public string messagebox_what_is_antenna_tuner_header = "What is antenna tuner?";
		public string messagebox_what_is_antenna_tuner_details = VarAC.software_name + " can activate your antenna tuner option on your rig when you\n" +
				"change frequencies.\n\n" +
				"This option is available only to users who control their Rig using\n" +
				"direct CAT control or through FLRig. OmniRig Does not provide with a\n" +
				"tune option.\n\n" +
				"If your rig supports this option through CAT command but " + VarAC.software_name + " does\n" +
				"not provide you with this option, you can manually edit the\n" +
				"‘" + VarAC.software_name + "_cat_commands.ini’ and add a CAT command to the ‘AntennaTuner=’\n" +
				"parameter under your rig section.\n" +
				"Please notify us through the support forum so we can add it to all users.\n\n" +
				"You have 2 options:\n" +
				"ALWAYS: Tune every time you change frequency.\n" +
				"BANDSKIP: Tune only if you change band.";

		public string messagebox_what_is_load_chat_history_upon_connection_header = "What is load chat history upon connection?";
        public string messagebox_what_is_load_chat_history_upon_connection_details = "If activated, upon linking to a station, the data stream will automatically display previous chats you've had with the connected station.\n\nThis allows you to conveniently refresh your memory with past correspondence and seamlessly resume the conversation from where you left off";

        public string messagebox_auto_accept_verbose_snr_header = "What is auto accept verbose SNR?";
        public string messagebox_auto_accept_verbose_snr_details = "Verbose SNR is a great tool to examine propagation during\n" +
			"a QSO by sharing an SNR report every minute.\n\n" +
			"When your QSO partner sends a verbose SNR invitation, your\n" +
			VarAC.software_name + " can automatically accept it.\n\n" +
			"This is useful if you want to allow stations to perform SNR\n" +
			"tests while you are away.";

		public string messagebox_allow_path_finder_header = "What is allow path finder?";
		public string messagebox_allow_path_finder_details = "If a station needs to send a VMail to another station but\n" +
				"cannot establish a direct connection, it can initiate a\n" +
				"'Path Find' call to check if any other stations have detected\n" +
				"the target station and can serve as relays for the VMail.\n\n" +
				"By enabling this functionality, your " + VarAC.software_name + " will respond to'\n" +
				"'Path Find' calls if it has detected the target station within\n" +
				"the last 24 hours.";

		public string messagebox_suppress_is_typing_in_low_snr_header = "What is suppress 'Is Typing' in low SNR?";
		public string messagebox_suppress_is_typing_in_low_snr_details = "'Is typing' events brings a live experience into the chat.\n" +
				"Yet it comes with a price of extra data to be sent.\n\n" +
				"In the other sides does not copy you well (low/red SNR level)\n" +
				"It may spend precious QSO time sending this event. So " + VarAC.software_name + "\n" +
				"Will not send 'Is Typing' events under low SNR levels.";

		public string messagebox_slot_size_hz_help_header = "What is slot size?";
		public string messagebox_slot_size_hz_help_details = "Slots are like channels around the calling frequency.\n" +
				"to allow multiple QSOS to take place simultaneously.\n\n" +
				"VARA HF default slot size is 750Hz and VARA SAT is 2550Hz.\n" +
				"However, you can set your own slot size, but keep in mind\n" +
				"That your partners would need to use the same slot size\n" +
				"On their end.";

		public string messagebox_start_modem_help_header = "What is 'Start modem' ?";
		public string messagebox_start_modem_help_details = "By default, " + VarAC.software_name + " will start the VARA modem locally before trying\n" +
				"to connect it. \n\n" +
				 "But in case you run the VARA modem on a remote server, then you\n" +
				 "can disable this from happening by unchecking this box.";

		public string messagebox_remember_vara_audio_level_per_band_header = "What is 'remember vara audio level per band' ?";
		public string messagebox_remember_vara_audio_level_per_band_details = "Different bands may necessitate varying VARA modem audio levels.\n" +
				"By default, " + VarAC.software_name + " retains the last audio (TUNE) level associated\n" +
				"with each operated band.\n\n" +
				"Enabling this feature enables " + VarAC.software_name + " to adjust the audio level\n" +
				"when transitioning between bands.";

		public string messagebox_what_is_log_vara_commands_header = "What is log Vara commands ?";
		public string messagebox_what_is_log_vara_commands_details = "VarAC communicates with the VARA modem through a dedicated interface that handles the exchange of commands.\n" +
				"You can log these commands to a file for analysis or debugging purposes.\n\n" +
				  "However, keep in mind that the log file can grow large, so it is not recommended to keep logging enabled continuously.";

		public string messagebox_load_datastream_history_header = "What is load datastream history?";
		public string messagebox_load_datastream_history_details = VarAC.software_name + " keeps all datastream data (chats and system messages) in its database.\n\n" +
				"When using tabular mode datastream (enabled by default), you can tell " + VarAC.software_name + " to populate\n" +
				"the datastream section upon startup from its' database.\n\n" +
				"" + VarAC.software_name + " will load datastream data from the past 24 hours.";

		public string messagebox_load_history_upon_connection_header = "What is load history upon connection?";
        public string messagebox_load_history_upon_connection_details = "When " + VarAC.software_name + " is linked to a station, it will query its database for any preexisting\n" +
			"information about that station, such as its name, QTH, and Locator.\n\n" +
			"If such data is found, it will be automatically inserted into the LOG section.";

		public string messagebox_show_my_path_finders_only_header = "What is show my path finders only?";
		public string messagebox_show_my_path_finders_only_details = "By default, all pathfinder broadcasts, including both yours and others, are displayed.\n" +
				"In certain instances, this may overwhelm the broadcast window.\n\n" +
				"Enable this option if you prefer to show only your pathfinder requests and responses.";

		public string messagebox_what_is_beacon_interval_header = "What is Beacon interval?";
		public string messagebox_what_is_beacon_interval_details = "You can set " + VarAC.software_name + " to send beacons periodically to let other stations know you are on frequency.\n\n" +
				"If you check the 'send beacon' checkbox, a beacon with your callsign will be broadcasted every few minutes based on your selection here.\n\n" +
				"A beacon will be sent out only if the frequency is not busy for at least 1 minute to avoid running over active QSOs or beacons.\n\n" +
				"Once you activate beacons, they will be sent out for a period of up to 72 hours and then automatically disabled";


		public string messagebox_what_is_beacon_type_header = "What is Beacon type?";
		public string messagebox_what_is_beacon_type_details = VarAC.software_name + " offers two types of beacons:\n\n" +
				">> Standard Beacon:\n" +
				"A basic beacon transmitted at the lowest possible speed to ensure better reception even under challenging SNR conditions (-22 dB).\n" +
				"It includes only your callsign, with an optional flag indicating whether it is an EmComm beacon.\n\n" +
				">> Advanced Beacon:\n" +
				"Sent at a slightly higher speed (reception possible down to -18 dB).\n" +
				"This beacon carries additional information such as your Grid Locator, email gateway indicator, and more.";


		public string messagebox_cannot_use_digipeater_with_advanced_beacon_header = "Can't use Advanced beacon with digipeater";
        public string messagebox_cannot_use_digipeater_with_advanced_beacon_details = "Please note that, unlike standard beacons, advanced beacons cannot be transmitted via digipeaters. All other functionalities remain unchanged.";

		public string messagebox_what_is_call_id_intervals_header = "What is Call ID intervals?";
		public string messagebox_what_is_call_id_intervals_details = "As hams we are obligated to identify ourselves every few minutes while in a QSO. The number of minutes depends on YOUR local regulations.\n\n" +
				"It also allows other hams whom are monitoring the frequency to know who is chatting, and once the QSO is over, they can connect any of the chatting parties.\n\n" +
				"This parameter affects the interval in which a 'DE MyCallsign' message is sent over the chat.";

		public string messagebox_what_is_auto_away_header = "What is Auto away?";
		public string messagebox_what_is_auto_away_details = "Auto away mode puts " + VarAC.software_name + " in “I’m away” state automatically if there was not operation performed in the " + VarAC.software_name + " application for a given amount of minutes.";

		public string messagebox_what_is_incoming_file_size_limit_header = "What is incoming file size limit?";
        public string messagebox_what_is_incoming_file_size_limit_details = "You can configure the maximum file size limit (in bytes) you wish to receive automatically without explicit permission.\n\n" +
			"While activly in QSO, if an incoming file transfer exceed this limit, you will be asked to approve or reject the file.\n\n" +
			"While you are away ('I'm away' status), if someone tries to send you a file that exceed this limit, it will be automatically rejected.";

		public string messagebox_what_is_last_heard_peeking_header = "What is last heard peeking?";
        public string messagebox_what_is_last_heard_peeking_details = "You can allow the other party to pull your last heard beacons/cq lists.\n\n" +
			"It allows your partner to see who you see online";

		public string messagebox_label_what_is_multi_band_last_heard_peeking_header = "What is multi band last heard peeking?";
        public string messagebox_label_what_is_multi_band_last_heard_peeking_details =
			"By default, when a 'Last Heard' request is received, your station will report only the stations heard on the band you are currently tuned to.\n\n" +
			"To include callsigns from all bands, enable this feature.\n\n" +
			"In cluster mode, it allows reporting of stations heard across all active bands in your cluster.";

		public string messagebox_what_is_auto_disconnect_idle_minutes_header = "What is auto disconnect (idle minutes)?";
		public string messagebox_what_is_auto_disconnect_idle_minutes_details = "Set the time in minutes in which you want idle connection to be terminated.\n\n" +
				"This is useful if you don't want someone to connect you and leave the link open for a long period of time without sending something or if you forget the link open.\n\n" +
				"SET THIS PARAMETER TO 0 (ZERO) IF YOU WISH TO DISABLE THIS FEATURE";


		public string messagebox_what_is_callsigns_dropdown_mode_header = "What is callsign dropdown mode?";
		public string messagebox_what_is_callsigns_dropdown_mode_details = "On the main screen, you'll find a dropdown menu that displays callsigns for connection.\n\n" +
				"You can customize this list to either show RECENT stations you've had QSOs with, or POPULAR stations you've contacted within the past 60 days, ordered from the most popular to the least.\n\n" +
				"You can also select CUSTOM and provide a fixed list of callsigns that you would like to appear in the list.";

		public string messagebox_what_is_antenna_selector_band_change_enable_header = "What is Enable antenna selector?";
        public string messagebox_what_is_antenna_selector_band_change_enable_details = "Some rigs are capable of working with multiple antennas. For these rigs, you can enable a feature that automatically sends a command to switch to the appropriate antenna whenever you change bands in VarAC.\n\n" +
			"To enable this feature, you must manually edit the '" + VarAC.software_name + "_cat_commands.ini' file and add a parameter in the following format: AntennaBand_XXXX=YYYY\n\n" +
			"For example: AntennaBand_20m=AN1;\n\n" +
			"" + VarAC.software_name + " will execute this command each time you switch bands.\n\n" +
			"Please note: This feature is available only when using direct CAT rig control.";

		public string messagebox_what_is_callsigns_dropdown_custom_list_header = "What is custom callsign dropdown list?";
        public string messagebox_what_is_callsigns_dropdown_custom_list_details = "You can customize the callsigns dropdown by adding a fixed list of callsigns. Just enter the callsigns separated by commas.\n\n" +
			"For example:\nAB1CD, EF2GH, IJ3KL\n\n" +
			"The order in which you enter them will define their order in the dropdown.";

		public string messagebox_cat_freq_control_header = "Troubles with CAT control?";
		public string messagebox_cat_freq_control_details = "Please make sure you have the most recent CAT command file at: https://www.radio-chat.example/rig-control-file \n" +
				"As there are so many RIGs out there, it takes time to develop and validate against each and every one.\n\n" +
				"But no worries, if you can’t find your RIG here or if you fail to configure it with CAT control," +
				" you can always use OmniRig to control both your PTT and frequency.\n\n" +
				"Do you want to download OmniRig?";

		public string messagebox_what_is_load_last_heard_history_header = "What is load last heard history?";
        public string messagebox_what_is_load_last_heard_history_details = VarAC.software_name + " keeps a log file of both last heard CQ calls and last heard beacons.\n\n" +
			"You can ask VarAC to populate the last heard lists upon startup from that log so if you restart " + VarAC.software_name +
			" for any reason, you will still see on screen the previously captured CQ calls and Beacons\n\n" +
			VarAC.software_name + " looks back only on the last 100 rows of the last heard log file. " +
			"Please note that you may see less callsigns on screen as " + VarAC.software_name + " only shows the last event per callsign";

		public string messagebox_what_is_lastheard_time_diff_view_header = "What is time diff view?";
		public string messagebox_what_is_lastheard_time_diff_view_details = VarAC.software_name + " can show beacon/CQ times either as UTC time or as delta from UTC time.\n" +
				"For example, if a beacon was received at 12:00 and it now 12:02, it will be shown as 00:02 in time diff view.";

		public string messagebox_what_is_lastheard_show_last_known_locator_header = "What is show last known locator?";
		public string messagebox_what_is_lastheard_show_last_known_locator_details = "Standard CQ/Beacon transmissions do not include locator data.\n\n" +
				"However, when enabled, if you receive a CQ/Beacon from a station you have previously communicated with, " + VarAC.software_name + " will display that station's locator on the CQ/Beacon 'Last Heard' list using the last known locator information.";

		public string messagebox_what_is_qsl_card_email_platform_header = "What is qsl email platform?";
		public string messagebox_what_is_qsl_card_email_platform_details = "When sending a QSL, you can choose which application or website to use.\n\n" +
				"You'll still need to attach the QSL card manually (from a file or clipboard), but " + VarAC.software_name + " will automatically fill in the recipient, sender, subject, and message body.";

		public string messagebox_what_is_lastheard_start_beacon_upon_startup_header = "What is start upon startup?";
        public string messagebox_what_is_lastheard_start_beacon_upon_startup_details = "If you want " + VarAC.software_name + " to automatically start sending beacons after launch, enable this option.\n\n" +
			"Ensure you're on a valid frequency at startup to prevent beaconing on the wrong frequency.";

		public string messagebox_what_is_stop_beacon_upon_band_skip_header = "What is stop beacon upon band skip?";
		public string messagebox_what_is_stop_beacon_upon_band_skip_details = "Stop sending beacons when changing bands.\n\n" +
				"This is useful if you don’t have antennas for certain bands and want to ensure no beacons are transmitted.";

		public string messagebox_what_is_show_cq_popup_alert_header = "What is show CQ popup alert?";
		public string messagebox_what_is_show_cq_popup_alert_details = "When a CQ is heard, " + VarAC.software_name + " will display a popup to catch your attention.\n\n" +
				"You can respond to the CQ directly from this popup.";

		public string messagebox_what_is_callsigns_block_list_header = "What is callsigns block list?";
		public string messagebox_what_is_callsigns_block_list_details = "You can tell " + VarAC.software_name + " to block specific callsigns you are not interested in seeing or connecting with.\n\n" +
				"type in callsigns separated by commas.\n\n" +
				"Those callsigns won't be able to connect you and won't appear on your last-heard lists.";

		public string messagebox_allow_non_hams_callsigns_header = "What is allow non-ham callsigns?";
		public string messagebox_allow_non_hams_callsigns_details = "By default, " + VarAC.software_name + " ignores beacons, CQ calls and connect attempts from stations who does not use a valid amateur radio callsign.\n\n" +
				"We recommend you leave this feature disabled to protect you from non amateur radio connection attempts.\n\n" +
				"If you use " + VarAC.software_name + " for other purposes outside of the amateur radio bands with non amateur radio callsigns, you should enable this feature.\n\n";

		public string messagebox_loggin_adif_file_path_header = "What is adif file path?";
		public string messagebox_loggin_adif_file_path_details = VarAC.software_name + " stores all your QSOs in an ADIF format file.\n\n" +
				"You can configure the ADIF file path according to your preferences.";

		public string messagebox_debug_mode_header = "What is debug mode?";
		public string messagebox_debug_mode_details = "Enable this ONLY when instructed by the developers of " + VarAC.software_name + ".\n\n" +
				"Enabling this may slow down " + VarAC.software_name + " significantly and may affect/disable some of the " +
				VarAC.software_name + " functionalities as many log entires will be written to disk.";

		public string messagebox_gps_enabled_header = "What is enable GPS reading?";
		public string messagebox_gps_enabled_details = VarAC.software_name + " seamlessly integrates with NMEA-based GPS devices via a COM port interface.\n\n" +
				"By leveraging this integration, " + VarAC.software_name + " is capable of efficiently reading GPS coordinates and swiftly converting them into Grid locators.\n\n" +
				"This functionality proves invaluable for users engaged in activities such as outdoor activity or emergency communication operations (Emcomm), ensuring that their Grid locator remains constantly updated and accurate, even while on the move.";

		public string messagebox_remember_last_gps_position_header = "What is remember last GPS position?";
        public string messagebox_remember_last_gps_position_details = "Enabling this feature allows " + VarAC.software_name + " to store the last received grid locator from a GPS.\n\n" +
			"Consequently, upon restarting " + VarAC.software_name + ", even in the absence of a connected GPS, it will retain and display your most recent grid locator.";

		public string messagebox_what_is_reconnect_gps_indefinitely_header = "What is reconnect GPS indefinitely?";
        public string messagebox_what_is_reconnect_gps_indefinitely_details = "By default, " + VarAC.software_name + " will attempt to reconnect to the GPS up to 5 times, with a 30 - second interval between attempts.\n\n" +
			"If this option is enabled, " + VarAC.software_name + " continue retrying every 30 seconds indefinitely until a connection is established.";

		public string messagebox_what_is_gps_write_data_to_file_header = "What is write GPS data to file?";
        public string messagebox_what_is_gps_write_data_to_file_details = "Each time GPS coordinates are received, " + VarAC.software_name + " will save them to a designated file.\n\n" +
			"This file can later be used for analysis with geo applications.";

		public string messagebox_what_is_gps_show_live_coordinates_header = "What is show live coordinates?";
        public string messagebox_what_is_gps_show_live_coordinates_details = "If enabled, your latest GPS coordinates (latitude and longitude) will appear on the bottom strip of the main screen and update with each new GPS reading.";

		public string messagebox_what_is_gps_manual_gps_data_header = "What is manual GPS data";
		public string messagebox_what_is_gps_manual_gps_data_details = "If you don’t have a connected GPS or your GPS is temporarily unavailable, but you still want to send GPS data (using the `<GPSLOC>` tag), you can set a static string containing your current GPS coordinates.";

		public string messagebox_hamplay_enabled_header = "What is enable HamPlay?";
		public string messagebox_hamplay_enabled_details = "HamPlay is " + VarAC.software_name + "'s game center where you can play games with your QSO partner.\n\n" +
				"If you disable this feature, " + VarAC.software_name + " will automatically decline any HamPlay invitations.";

		public string messagebox_hamplay_suppress_move_packets_from_datastream_header = "What is suppress move packets from datastream?";
		public string messagebox_hamplay_suppress_move_packets_from_datastream_details = "By default, all incoming and outgoing traffic is displayed in the Datastream. During a HamPlay game, the stream can become cluttered with numerous game move transmissions.\n\n" +
				"Enable this option to hide those transmissions and keep the chat cleaner and clearer during a HamPlay game.";

		public string messagebox_what_is_emcomm_disable_snr_sending_header = "What is disable SNR sending?";
        public string messagebox_what_is_emcomm_disable_snr_sending_details = "In Emcomm mode during a crisis, exchanging SNR reports may be unnecessary and could consume valuable transmission time and power.\n\n" +
			"Disabling SNR sending will prevent SNR reports from being sent both upon connection and during a QSO.\n\n" +
			"Even when disabled, SNRs will still be sent under the following conditions:\n" +
			"- If you are pinged by another station.\n" +
			"- If you manually enable Verbose SNR.\n" +
			"- When an SNR is requested via an SNR inquiry.\n\n" +
			"Please be aware that if no SNR report is exchanged, the link may not be recognized as a valid QSO for logging purposes";

		public string messagebox_what_is_emcomm_allow_last_connections_peeking_header = "What is allow last connections peeking?";
		public string messagebox_what_is_emcomm_allow_last_connections_peeking_details = "In EmComm mode, it may sometimes be necessary to know what a fellow EmComm station was connected to previously.\n\n" +
				"By enabling this feature, a connected station will be able to query your last 5 connections (excluding pings) along with their start times.";

		public string messagebox_what_is_emcomm_disable_call_id_sending_header = "What is disable call id sending?";
		public string messagebox_what_is_emcomm_disable_call_id_sending_details = "Transmitting your callsign at the start of a QSO and periodically throughout is required by local regulations.\n\n" +
				"If you want to disable callsign transmissions during a QSO while in EmComm mode (to conserve time and power), you can enable this feature.\n\n" +
				"Ensure compliance with local regulations before using this option!";

		public string messagebox_what_is_emcomm_automatic_incoming_file_approval_header = "What is automatic incoming file approval?";
		public string messagebox_what_is_emcomm_automatic_incoming_file_approval_details = "Incoming files exceeding a specified size (as defined in the QSO -> File Transfer) require manual approval from the receiving side.\n\n" +
				"To automatically accept all incoming files, regardless of size, while in EmComm mode, enable this feature.";

		public string messagebox_what_is_emcomm_disable_cf_qsy_selector_header = "What is disable QSY Selector upon connection?";
		public string messagebox_what_is_emcomm_disable_cf_qsy_selector_details = "By default, when connecting to a station on the calling frequency, a QSY selector popup will appear, prompting you to perform a QSY.\n\n" +
				"In EmComm mode, you can disable this popup.";

		public string messagebox_what_is_emcomm_auto_reply_to_check_in_request_header = "What is automatic reply to Emcomm request?";
		public string messagebox_what_is_emcomm_auto_reply_to_check_in_request_details = "When an EmComm station sends a check-in request, your station will automatically respond by immediately sending a beacon.\n\n" +
				"Note: Automatic replies will not be triggered on VarAC official calling frequencies.";

		public string messagebox_allow_incoming_pings_header = "What is allow incoming pings?";
        public string messagebox_allow_incoming_pings_details = "Pings are short QSO for the purpose of reports exchange only.\n" +
			"Pings are great to check the link between 2 stations.\n\n" +
			"By default, your " + VarAC.software_name + " will accept ping requests.\n" +
			"You can disable it by unchecking this box.";

		public string messagebox_pskreport_custom_link_header = "What is Custom PSKReporter map?";
		public string messagebox_pskreport_custom_link_details = "PSKreport offers a verity of options to customize the map.\n" +
				"The " + VarAC.software_name + " PSKReporter buttons is activating a link which is\n" +
				"composed of 2 elements.\n\n" +
				"A static one :\n" +
				"https://pskreporter.info/pskmap.html?preset&callsign=YOURCALL&mode=" + VarAC.software_name.ToUpper() + "\n\n" +
				"and a dynamic one that is concatenated to the static one which\n" +
				"contains the customization options.\n\n" +
				"The " +VarAC.software_name + " default dynamic element is:\n" +
				"&timerange=21600&showsnr=1&showlines=1\n\n" +
				"Change your PSKReporter map preferences by changing this link so\n" +
				"next time you click the button “PSKReporter MAP” it will open up\n" +
				"the way you want it to.\n\n" +
				"To find out more about PSKReporter customization options, open the\n" +
				"PSKReporter map, click “Display options” at the top right, and set\n" +
				"your preferences. Then click the “Permalink” to see the results.\n\n" +
				"Once you’re happy, copy the website URL aside and paste only what\n" +
				"comes after the: “Mode = " + VarAC.software_name + "” to this settings field.";


		public string messagebox_pskreporter_upload_header = "What is PSKReporter upload?";
		public string messagebox_pskreporter_upload_details = "PSKReporter is a website that aggregates spots from various\n" +
				"logging programs.\n\n" +
				"" + VarAC.software_name + " can upload all stations you spotted to PSKReporter.\n\n" +
				"Please note that spots that are uploaded to PSKReported will\n" +
				"be visible under the mode name: “" + VarAC.software_name + "”";

		public string messagebox_adif_log_submode_header = "What are " + VarAC.software_name + " mode & Submodes?";
		public string messagebox_adif_log_submode_details = "The ADIF committee has decided to classify VARA as a set of\n" +
				"submodes under a generic mode called “DYNAMIC”.\n\n" +
				"The supported ADIF classifications are:\n" +
				"Mode: DYNAMIC\n" +
				"Submode: VARA HF / VARA SATELLITE / VARA FM 1200 / VARA FM 9600\n\n" +
				"" + VarAC.software_name + " will write to the adif file the submode based on on your\n" +
				"modem type (VARA/VARA-FM/VARA-SAT). You can override this here.";

		public string messagebox_cq_slot_wait_seconds_header = "What is CQ slot wait time?";
		public string messagebox_cq_slot_wait_seconds_details = "When you call CQ, you can wait for incoming connections on\n" +
				"another frequency (Slot).\n\n" +
				"The amount of time " + VarAC.software_name + " will keep waiting for incoming connection\n" +
				"on the slot is determined by this parameter.";

		public string messagebox_skip_cq_slot_selector_header = "What is skip cq slot selector?";
		public string messagebox_skip_cq_slot_selector_details = VarAC.software_name + " slot system allow you to call CQ on a shared calling\n" +
				"frequency while encoding into the CQ call the frequency\n" +
				"(slot) where you will be standing by for an incoming call.\n\n" +
				"This checkbox disables this CQ mechanism.\n\n" +
				"Disable the slot - based mechanism ONLY if you use " + VarAC.software_name + "\n" +
				"with VARA-FM or if you wish to run your own " + VarAC.software_name + " net on\n" +
				"another frequency without slots.\n\n" +
				"IF YOU USE " + VarAC.software_name + " ON THE OFFICIAL " + VarAC.software_name + " HF CALLING FREQUENCIES,\n" +
				"YOU MUST USE SLOTS (Hence leave this checkbox un-checked)";

		public string messagebox_digipeat_via_header = "What is Digipeat Via?";
		public string messagebox_digipeat_via_details = "Applicable only for VARA-FM:\n" +
				"VaraFM allows you to digipeat your transmission through\n" +
				"one or more parties.\n\n" +
				"If you wish to CQ/Beacon through a digipeater,\n" +
				"enter its’ callsign here.\n\n" +
				"You can enter more than one callsign if you wish to\n" +
				"relay your transmissions through a chain of digipeaters.\n" +
				"Use SPACE as a delimiter.Ex: “4Z1DIG 4Z2DIG”";

		public string messagebox_dxcluster_missing_information_header = "Missing DxCluster information";
		public string messagebox_dxcluster_missing_information_details = "Make sure you provide at least a host, port and username.\n" +
				"Also make sure that the PORT number is numeric.";

		public string messagebox_backup_what_is_automatic_backup_header = "What is automatic backup?";
        public string messagebox_backup_what_is_automatic_backup_details = "When enabled, closing " + VarAC.software_name + " will trigger a backup of all important files into a ZIP archive.\n" +
			"These backups can be used to restore VarAC, either locally or on another computer, preserving all data and configuration.\n\n" +
			"Please note that backups might take a few seconds to complete, depending on the size of your VarAC database and log files.";

        public string messagebox_send_relay_notifications_header = "What are VMail relay notifications?";
		public string messagebox_send_relay_notifications_details = "When your " + VarAC.software_name +
				" hears a beacon of a station, it checks if it has\n" +
				"parking VMails waiting for that station.\n\n" +
				"If there are, it will send an asynchronous packet" +
				"(broadcast) letting\n" +
				"that station know you hold VMails that are waiting to be collected.\n\n" +
				"Your " + VarAC.software_name + " also receives relay notifications and show you in indicatio\n" +
				"for VMails that are waiting to be collected\n\n" +
				"You can enable or disabled these incoming & outgoing notifications\n" +
				"using this checkbox.";

		public string messagebox_dxcluster_password_help_header = "About DX Cluster password";
		public string messagebox_dxcluster_password_help_details = "Most DxClusters do not require a password.\n" +
				"Only a username which is your callsign.\n\n" +
				"If no password is required – leave this field empty.";

		public string messagebox_linux_compatible_mode_header = "About linux compatible mode";
		public string messagebox_linux_compatible_mode_details = VarAC.software_name + " can be used on Linux/Pi/Mac using WINE.\n\n" +
				"Some " + VarAC.software_name + " elements are managed differently on such a platform\n" +
				"so mark this checkbox in case you are running " + VarAC.software_name + " on Linux/Pi/Mac.\n\n" +
				"Please note: Linux compatibility mode disables the following features\n" +
				"that only works on windows platforms:\n\n" +
				"-- Narrations - Completely disabled.\n" +
				"-- Speller - Completely disabled.\n" +
				"-- PSK Reporter uploads - you can enable manually & test to see if it works on your Linux flavour\n";


		public string messagebox_allow_parking_header = "About parking";
		public string messagebox_allow_parking_details = VarAC.software_name + " allows you to store and forward VMails for 3rd parties.\n\n" +
				"Users can connect you and leave VMails for 3rd parties.\n" +
				"Your " + VarAC.software_name + " notifies users about parked(waiting) VMails\n" +
				"through the “Relay notification” mechanism, and forward\n" +
				"the VMail, once the destination station connects to you.\n\n" +
				"If you do not wish users to park messages on your " + VarAC.software_name + " due\n" +
				"to local regulations or other reasons, you can disable this\n" +
				"feature here.";

		public string messagebox_consider_all_freq_list_as_cf_header = "What is Consider entire frequency list as CF";
		public string messagebox_consider_all_freq_list_as_cf_details = VarAC.software_name + " restricts some actions (such as VMail forwardings) on official CF - Calling Frequencies (" + VarAC.software_name +
				" official frequencies Such as 14.105Mhz) to keep these frequencies clear for Beacons, CQs, Broadcasts, and Link establishments.\n\n" +
				"However, " + VarAC.software_name + " allows you to create custom Calling Frequencies by adding them to the frequency dropdown list.\n\n" +
				"To have " + VarAC.software_name + " treat all frequencies in the list as calling frequencies and apply the associated limitations to each, enable this option.";

		public string messagebox_what_is_disable_leave_vmail_popup_alert_header = "What is disable leave VMail popup alert?";
		public string messagebox_what_is_disable_leave_vmail_popup_alert_details = "When connecting to an unattended station(in 'Away' status), " + VarAC.software_name +
				" will display a popup asking if you'd like to leave a VMail.\n\n" +
				"You have the option to disable this popup alert.";

		public string messagebox_load_broadcast_history_header = "What is load broadcasts history?";
		public string messagebox_load_broadcast_history_details = VarAC.software_name + " keeps all incoming and outgoing broadcasts in its database.\n\n" +
				"You can ask " + VarAC.software_name + " to populate the broadcasts section upon startup from the database so if you restart " +
				VarAC.software_name + " for any reason, you will still see on screen the previously captured broadcasts.\n\n" +
				VarAC.software_name + " will load broadcasts from the past 24 hours.";

		public string messagebox_allow_info_request_header = "What is allow Inquire on my information?";
		public string messagebox_allow_info_request_details = VarAC.software_name + " allows your QSO partner to inquire the following infomration:" +
				$"  Name, QTH, Locator, Age, Profession, Hobbies, Rig, Power and GPS location.\n\n" +
				"If you wish to disable this option, then uncheck this box.";

		public string messagebox_allow_auto_qsy_header = "What is allow auto QSY?";
		public string messagebox_allow_auto_qsy_details = "When q QSY invitation is sent or received, " + VarAC.software_name + " will automatically\n" +
				$"QSY to the destination frequency.\n\n" +
				$"To prevent an Auto-QSY outside of allowed ranges, {VarAC.software_name} incorporates\n" +
				$"an Auto-QSY allowed frequency list. You can Access and edit it through\nThe {VarAC.software_name} 'Settings' menu -> 'Auto-QSY allowed frequency ranges'\n\n" +
				$"{VarAC.software_name} will also Automatically QSY back to the calling frequency when\n" +
				$"the QSO ends.\n\n" +
				$"Enabling 'Band skip' means that you approve band change in auto qsy.\n\n" +
				$"Note: This feature is enabled only if you configured frequency control.";

		public string messagebox_what_is_send_qsy_freq_offset_header = "What is send QSY frequency offset?";
        public string messagebox_what_is_send_qsy_freq_offset_details = "There are two ways to send a QSY invitation:\n\n" +
			"Full Frequency – Sends the complete QSY frequency. This results in a longer transmission due to the number of characters.\n\n" +
			"Frequency Offset – Sends only the offset from the current frequency, making the message shorter and more emission-efficient.\n\n" +
			"Use the offset method only if both stations are running recent versions and have CAT control enabled, ensuring both sides know the current frequency and can accurately calculate the target frequency.";

		private string messagebox_logging_tcp_header = "What is QSO loggins?";
        private string messagebox_logging_tcp_details = VarAC.software_name + " can send your QSO record in real-time to an external logger using both TCP & UDP protocol.\n\nThe default port number for your selected logger is automatically populated. however you can change it manually.\n\nDo you want to read the " + VarAC.software_name + " - Loggers integration guide?";

		private string messagebox_what_is_default_adif_log_comment_header = "What is Default log comment?";
		private string messagebox_what_is_default_adif_log_comment_details = "When logging a QSO, you can specify a default text to be automatically added as a comment to the QSO data.";

		private string messagebox_show_logger_automatic_callsign_lookup_header = "What is QSO loggins automatic callsign lookup?";
		private string messagebox_show_logger_automatic_callsign_lookup_details = "Some loggers support a real-time callsign lookup. Upon connection, " + VarAC.software_name + " will ask your logger application to Perform a callsign lookup and present in the logger application all the information about it including QRZ.COM info, previous QSOs etc.\n\n" +
				"Please note that you need to enable this feature also on your QSO logger application.";

		private string messagebox_pskreporter_upload_self_report_header = "What is PSKReporter self report?";
        private string messagebox_pskreporter_upload_self_report_details = "Let people know you are active on a frequency without being\n" +
			"spotted by sending a beacon or a CQ call.\n\n" +
			"Every time you change frequency, a self-report to PSKReporter\n" +
			"will be sent.\n\n" +
			"PLEASE NOTE: Self reports will only be sent after staying\n" +
			"at least {{time}} seconds on the same frequency. In addition,\n" +
			"while on the same frequency, a self report will be sent every\n" +
			"{{self_report_interval}} seconds.";

		private string messagebox_what_is_varahf_monitoring_header = "What is VARA HF Monitor?";
		private string messagebox_what_is_varahf_monitoring_details = "A VARA modem can be configured either in the Ready-To-Connect mode, or the Listening (Monitoring) mode.\n\n" +
				"If you wish to be ready for incoming connections and at the same time monitor the frequency for VARA traffic such as ongoing VARA QSO, then you need to run a separate VARA modem instance in Monitor mode.\n\n" +
				"Simply duplicate your existing VARA modem  directory into a new folder, set this path to the new VARA.EXE file and " + VarAC.software_name + " will do the rest. " + VarAC.software_name + " will configure the second VARA modem to run in MONITORING mode upon startup.\n\n" +
				"If you do not wish you launch a Monitoring VARA modem, simply leave this section empty.";

		private string messagebox_restart_required_header = "Restart required?";
		private string messagebox_restart_required_details = "You've changed a parameter that requires a restart of " + VarAC.software_name + ".\n\n" +
				VarAC.software_name + " will now restart itself. Click OK to proceed. \n\n" +
				"This may take a few seconds. Please be patient.";

		private string messagebox_label_email_what_is_my_email_address_header = "What is my email address?";
		private string messagebox_label_email_what_is_my_email_address_details = "Enter the email address from which emails will be sent.\n\n" +
				"Ensure that SMTP is enabled for this email to allow VarAC to send messages successfully.";

		private string messagebox_label_email_what_is_limit_access_to_header = "What is limit access to?";
		private string messagebox_label_email_what_is_limit_access_to_details = "You can restrict which stations (callsigns) are allowed to use your email gateway. VarAC will only relay emails from the specified callsigns.\n\n" +
				"If disabled, anyone can use your email gateway.\n\n" +
				"Separate multiple callsigns with commas.";

		private string messagebox_label_email_what_is_retries_limit_header = "What is retries limit?";
		private string messagebox_label_email_what_is_retries_limit_details = "VarAC will attempt to relay messages through the email gateway up to a set limit. If sending fails, it will retry until the limit is reached. \n\n" +
				"Once exceeded, the email gateway will shut down until the issue is resolved.\n" +
				"A visual indication will appear on the bottom status strip of the main VarAC screen.";

		private string messagebox_label_email_auto_relay_header = "What is auto relay?";
		private string messagebox_label_email_auto_relay_details = "When the station you’re connected to indicates that a VMail-to-Email gateway is available, VarAC will automatically relay any VMails in your outbox or parking box that are addressed to an Email.\n\n" +
				"If this option is disabled, you’ll need to manually send them from your outbox or parking box.";

		private string messagebox_what_is_email_gateway_announce_header = "What is announce email gateway?";
		private string messagebox_what_is_email_gateway_announce_details = "If your email gateway is open to all (not restricted to specific callsigns), you can announce it through your beacons.\n\n" +
				"When other stations decode your beacon, they will see a clear indication that your station provides a public email gateway.\n\n" +
				"To activate this feature, you must:\n" +
				"1. Disable the 'Limit access to' setting in the email gateway.\n" +
				"2. Set your beacon type to 'ADVANCED' under the 'CQ/Beacon' tab.";

		private string messagebox_email_gateway_cant_announce_header = "Can't announce email gateway";
		private string messagebox_email_gateway_cant_announce_details = "To activate this feature, you must first:\n" +
				"1. Disable the 'Limit access to' setting in the email gateway.\n" +
				"2. Set your beacon type to 'ADVANCED' under the 'CQ/Beacon' tab.";

		private System.ComponentModel.IContainer components = null;

		public Form4(string ini_file)
		{
			varac_ini_file = ini_file;
			InitializeComponent();
		}
	}
}
