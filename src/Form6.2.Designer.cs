namespace VarAC
{
    partial class Form6
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form6));
            this.label_gestures_info = new System.Windows.Forms.Label();
            this.button_close = new System.Windows.Forms.Button();
            this.label_sound_ding = new System.Windows.Forms.Label();
            this.label_emojis = new System.Windows.Forms.Label();
            this.label_sounds = new System.Windows.Forms.Label();
            this.label_gestures = new System.Windows.Forms.Label();
            this.label_embed_info_into_tags = new System.Windows.Forms.Label();
            this.label_embed_info_into_tags_info = new System.Windows.Forms.Label();
            this.label_embed_tag_call = new System.Windows.Forms.Label();
            this.label_embed_tag_call_info = new System.Windows.Forms.Label();
            this.label_embed_tag_hcall = new System.Windows.Forms.Label();
            this.label_sounds_ding_info = new System.Windows.Forms.Label();
            this.label_sounds_ring_info = new System.Windows.Forms.Label();
            this.label_sounds_hihiw_info = new System.Windows.Forms.Label();
            this.label_sounds_hihim_info = new System.Windows.Forms.Label();
            this.label_sounds_ring = new System.Windows.Forms.Label();
            this.label_sounds_hihiw = new System.Windows.Forms.Label();
            this.label_sounds_hihim = new System.Windows.Forms.Label();
            this.label_embed_tag_name = new System.Windows.Forms.Label();
            this.label_embed_tag_qth = new System.Windows.Forms.Label();
            this.label_embed_tag_ant = new System.Windows.Forms.Label();
            this.label_embed_tag_rig = new System.Windows.Forms.Label();
            this.label_embed_tag_loc = new System.Windows.Forms.Label();
            this.label_embed_tag_pwr = new System.Windows.Forms.Label();
            this.label_embed_tag_hname = new System.Windows.Forms.Label();
            this.label_embed_tag_hloc = new System.Windows.Forms.Label();
            this.label_embed_tag_hqth = new System.Windows.Forms.Label();
            this.label_embed_tag_name_info = new System.Windows.Forms.Label();
            this.label_embed_tag_qth_info = new System.Windows.Forms.Label();
            this.label_embed_tag_loc_info = new System.Windows.Forms.Label();
            this.label_embed_tag_pwr_info = new System.Windows.Forms.Label();
            this.label_embed_tag_ant_info = new System.Windows.Forms.Label();
            this.label_embed_tag_rig_info = new System.Windows.Forms.Label();
            this.label_embed_tag_hloc_info = new System.Windows.Forms.Label();
            this.label_embed_tag_hqth_info = new System.Windows.Forms.Label();
            this.label_embed_tag_hname_info = new System.Windows.Forms.Label();
            this.label_embed_tag_hcall_info = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.richtextbox_emojis1 = new System.Windows.Forms.RichTextBox();
            this.richtextbox_emojis2 = new System.Windows.Forms.RichTextBox();
            this.richtextbox_emojis3 = new System.Windows.Forms.RichTextBox();
            this.richtextbox_emojis4 = new System.Windows.Forms.RichTextBox();
            this.richtextbox_emojis5 = new System.Windows.Forms.RichTextBox();
            this.richtextbox_emojis6 = new System.Windows.Forms.RichTextBox();
            this.label_embed_tag_gpsloc_info = new System.Windows.Forms.Label();
            this.label_embed_tag_gpsloc = new System.Windows.Forms.Label();
            this.label_embed_tag_frequency_scheduler_info = new System.Windows.Forms.Label();
            this.label_embed_tag_frequency_scheduler = new System.Windows.Forms.Label();
            this.label_embed_tag_utc_date_time_info = new System.Windows.Forms.Label();
            this.label_embed_tag_utc_date_time = new System.Windows.Forms.Label();
            this.label_embed_tag_my_date_time_info = new System.Windows.Forms.Label();
            this.label_embed_tag_my_date_time = new System.Windows.Forms.Label();
            this.label_embed_tag_email_info = new System.Windows.Forms.Label();
            this.label_embed_tag_email = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_gestures_info
            // 
            this.label_gestures_info.Location = new System.Drawing.Point(6, 36);
            this.label_gestures_info.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_gestures_info.Name = "label_gestures_info";
            this.label_gestures_info.Size = new System.Drawing.Size(279, 65);
            this.label_gestures_info.TabIndex = 1;
            this.label_gestures_info.Text = "TYPE THESE GESTURES IN THE LOG\'S UPPER INPUT FIELD TO EXECUTE THE RELATED ACTION." +
    "\r\nTYPE • IN THE FIRST COLUMN AND PRESS <TAB> TO INSERT A RANDOM ACTION ON CUE FLO" +
    "W CONTROL";
            // 
            // button_close
            // 
            this.button_close.Location = new System.Drawing.Point(305, 291);
            this.button_close.Margin = new System.Windows.Forms.Padding(2);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(98, 39);
            this.button_close.TabIndex = 2;
            this.button_close.Text = "CLOSE";
            this.button_close.UseVisualStyleBackColor = true;
            this.button_close.Click += new System.EventHandler(this.button1_Click);
            // 
            // label_sound_ding
            // 
            this.label_sound_ding.AutoSize = true;
            this.label_sound_ding.Location = new System.Drawing.Point(7, 262);
            this.label_sound_ding.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_sound_ding.Name = "label_sound_ding";
            this.label_sound_ding.Size = new System.Drawing.Size(37, 13);
            this.label_sound_ding.TabIndex = 6;
            this.label_sound_ding.Text = "DING!";
            // 
            // label_emojis
            // 
            this.label_emojis.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_emojis.Location = new System.Drawing.Point(6, 119);
            this.label_emojis.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_emojis.Name = "label_emojis";
            this.label_emojis.Size = new System.Drawing.Size(279, 15);
            this.label_emojis.TabIndex = 8;
            this.label_emojis.Text = "Emojis";
            // 
            // label_sounds
            // 
            this.label_sounds.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_sounds.Location = new System.Drawing.Point(7, 238);
            this.label_sounds.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_sounds.Name = "label_sounds";
            this.label_sounds.Size = new System.Drawing.Size(278, 15);
            this.label_sounds.TabIndex = 9;
            this.label_sounds.Text = "Sounds";
            // 
            // label_gestures
            // 
            this.label_gestures.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_gestures.Location = new System.Drawing.Point(6, 6);
            this.label_gestures.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_gestures.Name = "label_gestures";
            this.label_gestures.Size = new System.Drawing.Size(279, 24);
            this.label_gestures.TabIndex = 12;
            this.label_gestures.Text = "Gestures";
            // 
            // label_embed_info_into_tags
            // 
            this.label_embed_info_into_tags.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_embed_info_into_tags.Location = new System.Drawing.Point(301, 9);
            this.label_embed_info_into_tags.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_embed_info_into_tags.Name = "label_embed_info_into_tags";
            this.label_embed_info_into_tags.Size = new System.Drawing.Size(319, 24);
            this.label_embed_info_into_tags.TabIndex = 18;
            this.label_embed_info_into_tags.Text = "Embed profile info Tags";
            // 
            // label_embed_info_into_tags_info
            // 
            this.label_embed_info_into_tags_info.Location = new System.Drawing.Point(304, 35);
            this.label_embed_info_into_tags_info.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_embed_info_into_tags_info.Name = "label_embed_info_into_tags_info";
            this.label_embed_info_into_tags_info.Size = new System.Drawing.Size(327, 78);
            this.label_embed_info_into_tags_info.TabIndex = 13;
            this.label_embed_info_into_tags_info.Text = "TYPE THESE TAGS IN COMMENTS OR COMMAND LINE TO INSERT YOUR PROFILE INFO.\r\nINSIDE " +
    "THE TAB FIELDS USE <RST> TO INSERT THE SENT RST";
            // 
            // label_embed_tag_call
            // 
            this.label_embed_tag_call.AutoSize = true;
            this.label_embed_tag_call.Location = new System.Drawing.Point(303, 119);
            this.label_embed_tag_call.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_embed_tag_call.Name = "label_embed_tag_call";
            this.label_embed_tag_call.Size = new System.Drawing.Size(45, 13);
            this.label_embed_tag_call.TabIndex = 14;
            this.label_embed_tag_call.Text = "<CALL>";
            // 
            // label_embed_tag_call_info
            // 
            this.label_embed_tag_call_info.AutoSize = true;
            this.label_embed_tag_call_info.Location = new System.Drawing.Point(379, 118);
            this.label_embed_tag_call_info.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_embed_tag_call_info.Name = "label_embed_tag_call_info";
            this.label_embed_tag_call_info.Size = new System.Drawing.Size(60, 13);
            this.label_embed_tag_call_info.TabIndex = 21;
            this.label_embed_tag_call_info.Text = "My Callsign";
            // 
            // label_embed_tag_hcall
            // 
            this.label_embed_tag_hcall.AutoSize = true;
            this.label_embed_tag_hcall.Location = new System.Drawing.Point(480, 118);
            this.label_embed_tag_hcall.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_embed_tag_hcall.Name = "label_embed_tag_hcall";
            this.label_embed_tag_hcall.Size = new System.Drawing.Size(53, 13);
            this.label_embed_tag_hcall.TabIndex = 25;
            this.label_embed_tag_hcall.Text = "<HCALL>";
            // 
            // label_sounds_ding_info
            // 
            this.label_sounds_ding_info.AutoSize = true;
            this.label_sounds_ding_info.Location = new System.Drawing.Point(69, 261);
            this.label_sounds_ding_info.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_sounds_ding_info.Name = "label_sounds_ding_info";
            this.label_sounds_ding_info.Size = new System.Drawing.Size(81, 13);
            this.label_sounds_ding_info.TabIndex = 29;
            this.label_sounds_ding_info.Text = "Plays a \"DING\"";
            // 
            // label_sounds_ring_info
            // 
            this.label_sounds_ring_info.AutoSize = true;
            this.label_sounds_ring_info.Location = new System.Drawing.Point(69, 276);
            this.label_sounds_ring_info.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_sounds_ring_info.Name = "label_sounds_ring_info";
            this.label_sounds_ring_info.Size = new System.Drawing.Size(131, 13);
            this.label_sounds_ring_info.TabIndex = 31;
            this.label_sounds_ring_info.Text = "Plays 3 phone ring sounds";
            // 
            // label_sounds_hihiw_info
            // 
            this.label_sounds_hihiw_info.AutoSize = true;
            this.label_sounds_hihiw_info.Location = new System.Drawing.Point(69, 291);
            this.label_sounds_hihiw_info.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_sounds_hihiw_info.Name = "label_sounds_hihiw_info";
            this.label_sounds_hihiw_info.Size = new System.Drawing.Size(87, 13);
            this.label_sounds_hihiw_info.TabIndex = 32;
            this.label_sounds_hihiw_info.Text = "Woman laughing";
            // 
            // label_sounds_hihim_info
            // 
            this.label_sounds_hihim_info.AutoSize = true;
            this.label_sounds_hihim_info.Location = new System.Drawing.Point(69, 307);
            this.label_sounds_hihim_info.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_sounds_hihim_info.Name = "label_sounds_hihim_info";
            this.label_sounds_hihim_info.Size = new System.Drawing.Size(71, 13);
            this.label_sounds_hihim_info.TabIndex = 33;
            this.label_sounds_hihim_info.Text = "Man laughing";
            // 
            // label_sounds_ring
            // 
            this.label_sounds_ring.AutoSize = true;
            this.label_sounds_ring.Location = new System.Drawing.Point(7, 277);
            this.label_sounds_ring.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_sounds_ring.Name = "label_sounds_ring";
            this.label_sounds_ring.Size = new System.Drawing.Size(37, 13);
            this.label_sounds_ring.TabIndex = 34;
            this.label_sounds_ring.Text = "RING!";
            // 
            // label_sounds_hihiw
            // 
            this.label_sounds_hihiw.AutoSize = true;
            this.label_sounds_hihiw.Location = new System.Drawing.Point(7, 292);
            this.label_sounds_hihiw.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_sounds_hihiw.Name = "label_sounds_hihiw";
            this.label_sounds_hihiw.Size = new System.Drawing.Size(43, 13);
            this.label_sounds_hihiw.TabIndex = 35;
            this.label_sounds_hihiw.Text = "HIHIW!";
            // 
            // label_sounds_hihim
            // 
            this.label_sounds_hihim.AutoSize = true;
            this.label_sounds_hihim.Location = new System.Drawing.Point(7, 307);
            this.label_sounds_hihim.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_sounds_hihim.Name = "label_sounds_hihim";
            this.label_sounds_hihim.Size = new System.Drawing.Size(41, 13);
            this.label_sounds_hihim.TabIndex = 36;
            this.label_sounds_hihim.Text = "HIHIM!";
            // 
            // label_embed_tag_name
            // 
            this.label_embed_tag_name.AutoSize = true;
            this.label_embed_tag_name.Location = new System.Drawing.Point(303, 133);
            this.label_embed_tag_name.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_embed_tag_name.Name = "label_embed_tag_name";
            this.label_embed_tag_name.Size = new System.Drawing.Size(50, 13);
            this.label_embed_tag_name.TabIndex = 47;
            this.label_embed_tag_name.Text = "<NAME>";
            // 
            // label_embed_tag_qth
            // 
            this.label_embed_tag_qth.AutoSize = true;
            this.label_embed_tag_qth.Location = new System.Drawing.Point(303, 145);
            this.label_embed_tag_qth.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_embed_tag_qth.Name = "label_embed_tag_qth";
            this.label_embed_tag_qth.Size = new System.Drawing.Size(42, 13);
            this.label_embed_tag_qth.TabIndex = 48;
            this.label_embed_tag_qth.Text = "<QTH>";
            // 
            // label_embed_tag_ant
            // 
            this.label_embed_tag_ant.AutoSize = true;
            this.label_embed_tag_ant.Location = new System.Drawing.Point(303, 209);
            this.label_embed_tag_ant.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_embed_tag_ant.Name = "label_embed_tag_ant";
            this.label_embed_tag_ant.Size = new System.Drawing.Size(41, 13);
            this.label_embed_tag_ant.TabIndex = 51;
            this.label_embed_tag_ant.Text = "<ANT>";
            // 
            // label_embed_tag_rig
            // 
            this.label_embed_tag_rig.AutoSize = true;
            this.label_embed_tag_rig.Location = new System.Drawing.Point(303, 195);
            this.label_embed_tag_rig.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_embed_tag_rig.Name = "label_embed_tag_rig";
            this.label_embed_tag_rig.Size = new System.Drawing.Size(38, 13);
            this.label_embed_tag_rig.TabIndex = 50;
            this.label_embed_tag_rig.Text = "<RIG>";
            // 
            // label_embed_tag_loc
            // 
            this.label_embed_tag_loc.AutoSize = true;
            this.label_embed_tag_loc.Location = new System.Drawing.Point(303, 157);
            this.label_embed_tag_loc.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_embed_tag_loc.Name = "label_embed_tag_loc";
            this.label_embed_tag_loc.Size = new System.Drawing.Size(40, 13);
            this.label_embed_tag_loc.TabIndex = 49;
            this.label_embed_tag_loc.Text = "<LOC>";
            // 
            // label_embed_tag_pwr
            // 
            this.label_embed_tag_pwr.AutoSize = true;
            this.label_embed_tag_pwr.Location = new System.Drawing.Point(303, 222);
            this.label_embed_tag_pwr.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_embed_tag_pwr.Name = "label_embed_tag_pwr";
            this.label_embed_tag_pwr.Size = new System.Drawing.Size(45, 13);
            this.label_embed_tag_pwr.TabIndex = 52;
            this.label_embed_tag_pwr.Text = "<PWR>";
            // 
            // label_embed_tag_hname
            // 
            this.label_embed_tag_hname.AutoSize = true;
            this.label_embed_tag_hname.Location = new System.Drawing.Point(480, 131);
            this.label_embed_tag_hname.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_embed_tag_hname.Name = "label_embed_tag_hname";
            this.label_embed_tag_hname.Size = new System.Drawing.Size(58, 13);
            this.label_embed_tag_hname.TabIndex = 53;
            this.label_embed_tag_hname.Text = "<HNAME>";
            // 
            // label_embed_tag_hloc
            // 
            this.label_embed_tag_hloc.AutoSize = true;
            this.label_embed_tag_hloc.Location = new System.Drawing.Point(480, 157);
            this.label_embed_tag_hloc.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_embed_tag_hloc.Name = "label_embed_tag_hloc";
            this.label_embed_tag_hloc.Size = new System.Drawing.Size(48, 13);
            this.label_embed_tag_hloc.TabIndex = 55;
            this.label_embed_tag_hloc.Text = "<HLOC>";
            // 
            // label_embed_tag_hqth
            // 
            this.label_embed_tag_hqth.AutoSize = true;
            this.label_embed_tag_hqth.Location = new System.Drawing.Point(480, 145);
            this.label_embed_tag_hqth.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_embed_tag_hqth.Name = "label_embed_tag_hqth";
            this.label_embed_tag_hqth.Size = new System.Drawing.Size(50, 13);
            this.label_embed_tag_hqth.TabIndex = 54;
            this.label_embed_tag_hqth.Text = "<HQTH>";
            // 
            // label_embed_tag_name_info
            // 
            this.label_embed_tag_name_info.AutoSize = true;
            this.label_embed_tag_name_info.Location = new System.Drawing.Point(379, 131);
            this.label_embed_tag_name_info.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_embed_tag_name_info.Name = "label_embed_tag_name_info";
            this.label_embed_tag_name_info.Size = new System.Drawing.Size(52, 13);
            this.label_embed_tag_name_info.TabIndex = 56;
            this.label_embed_tag_name_info.Text = "My Name";
            // 
            // label_embed_tag_qth_info
            // 
            this.label_embed_tag_qth_info.AutoSize = true;
            this.label_embed_tag_qth_info.Location = new System.Drawing.Point(379, 145);
            this.label_embed_tag_qth_info.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_embed_tag_qth_info.Name = "label_embed_tag_qth_info";
            this.label_embed_tag_qth_info.Size = new System.Drawing.Size(47, 13);
            this.label_embed_tag_qth_info.TabIndex = 57;
            this.label_embed_tag_qth_info.Text = "My QTH";
            // 
            // label_embed_tag_loc_info
            // 
            this.label_embed_tag_loc_info.AutoSize = true;
            this.label_embed_tag_loc_info.Location = new System.Drawing.Point(379, 157);
            this.label_embed_tag_loc_info.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_embed_tag_loc_info.Name = "label_embed_tag_loc_info";
            this.label_embed_tag_loc_info.Size = new System.Drawing.Size(60, 13);
            this.label_embed_tag_loc_info.TabIndex = 58;
            this.label_embed_tag_loc_info.Text = "My Locator";
            // 
            // label_embed_tag_pwr_info
            // 
            this.label_embed_tag_pwr_info.AutoSize = true;
            this.label_embed_tag_pwr_info.Location = new System.Drawing.Point(379, 222);
            this.label_embed_tag_pwr_info.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_embed_tag_pwr_info.Name = "label_embed_tag_pwr_info";
            this.label_embed_tag_pwr_info.Size = new System.Drawing.Size(71, 13);
            this.label_embed_tag_pwr_info.TabIndex = 61;
            this.label_embed_tag_pwr_info.Text = "My TX Power";
            // 
            // label_embed_tag_ant_info
            // 
            this.label_embed_tag_ant_info.AutoSize = true;
            this.label_embed_tag_ant_info.Location = new System.Drawing.Point(379, 209);
            this.label_embed_tag_ant_info.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_embed_tag_ant_info.Name = "label_embed_tag_ant_info";
            this.label_embed_tag_ant_info.Size = new System.Drawing.Size(64, 13);
            this.label_embed_tag_ant_info.TabIndex = 60;
            this.label_embed_tag_ant_info.Text = "My Antenna";
            // 
            // label_embed_tag_rig_info
            // 
            this.label_embed_tag_rig_info.AutoSize = true;
            this.label_embed_tag_rig_info.Location = new System.Drawing.Point(379, 195);
            this.label_embed_tag_rig_info.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_embed_tag_rig_info.Name = "label_embed_tag_rig_info";
            this.label_embed_tag_rig_info.Size = new System.Drawing.Size(43, 13);
            this.label_embed_tag_rig_info.TabIndex = 59;
            this.label_embed_tag_rig_info.Text = "My RIG";
            // 
            // label_embed_tag_hloc_info
            // 
            this.label_embed_tag_hloc_info.AutoSize = true;
            this.label_embed_tag_hloc_info.Location = new System.Drawing.Point(537, 157);
            this.label_embed_tag_hloc_info.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_embed_tag_hloc_info.Name = "label_embed_tag_hloc_info";
            this.label_embed_tag_hloc_info.Size = new System.Drawing.Size(63, 13);
            this.label_embed_tag_hloc_info.TabIndex = 65;
            this.label_embed_tag_hloc_info.Text = "OM Locator";
            // 
            // label_embed_tag_hqth_info
            // 
            this.label_embed_tag_hqth_info.AutoSize = true;
            this.label_embed_tag_hqth_info.Location = new System.Drawing.Point(537, 145);
            this.label_embed_tag_hqth_info.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_embed_tag_hqth_info.Name = "label_embed_tag_hqth_info";
            this.label_embed_tag_hqth_info.Size = new System.Drawing.Size(50, 13);
            this.label_embed_tag_hqth_info.TabIndex = 64;
            this.label_embed_tag_hqth_info.Text = "OM QTH";
            // 
            // label_embed_tag_hname_info
            // 
            this.label_embed_tag_hname_info.AutoSize = true;
            this.label_embed_tag_hname_info.Location = new System.Drawing.Point(537, 131);
            this.label_embed_tag_hname_info.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_embed_tag_hname_info.Name = "label_embed_tag_hname_info";
            this.label_embed_tag_hname_info.Size = new System.Drawing.Size(55, 13);
            this.label_embed_tag_hname_info.TabIndex = 63;
            this.label_embed_tag_hname_info.Text = "OM Name";
            // 
            // label_embed_tag_hcall_info
            // 
            this.label_embed_tag_hcall_info.AutoSize = true;
            this.label_embed_tag_hcall_info.Location = new System.Drawing.Point(537, 118);
            this.label_embed_tag_hcall_info.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_embed_tag_hcall_info.Name = "label_embed_tag_hcall_info";
            this.label_embed_tag_hcall_info.Size = new System.Drawing.Size(63, 13);
            this.label_embed_tag_hcall_info.TabIndex = 62;
            this.label_embed_tag_hcall_info.Text = "OM Callsign";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(7, 144);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 13);
            this.label1.TabIndex = 66;
            this.label1.Text = "HIHI!";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(7, 158);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(25, 13);
            this.label3.TabIndex = 67;
            this.label3.Text = "TU!";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(7, 172);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(33, 13);
            this.label4.TabIndex = 68;
            this.label4.Text = "LIKE!";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(7, 186);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(31, 13);
            this.label5.TabIndex = 69;
            this.label5.Text = "BYE!";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(7, 200);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(39, 13);
            this.label6.TabIndex = 70;
            this.label6.Text = "COOL!";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(7, 214);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(23, 13);
            this.label7.TabIndex = 71;
            this.label7.Text = "FB!";
            // 
            // richtextbox_emojis1
            // 
            this.richtextbox_emojis1.BackColor = System.Drawing.SystemColors.Control;
            this.richtextbox_emojis1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richtextbox_emojis1.Location = new System.Drawing.Point(72, 143);
            this.richtextbox_emojis1.Multiline = false;
            this.richtextbox_emojis1.Name = "richtextbox_emojis1";
            this.richtextbox_emojis1.ReadOnly = true;
            this.richtextbox_emojis1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richtextbox_emojis1.Size = new System.Drawing.Size(100, 13);
            this.richtextbox_emojis1.TabIndex = 73;
            this.richtextbox_emojis1.Text = "😀😀";
            // 
            // richtextbox_emojis2
            // 
            this.richtextbox_emojis2.BackColor = System.Drawing.SystemColors.Control;
            this.richtextbox_emojis2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richtextbox_emojis2.Location = new System.Drawing.Point(72, 158);
            this.richtextbox_emojis2.Multiline = false;
            this.richtextbox_emojis2.Name = "richtextbox_emojis2";
            this.richtextbox_emojis2.ReadOnly = true;
            this.richtextbox_emojis2.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richtextbox_emojis2.Size = new System.Drawing.Size(100, 13);
            this.richtextbox_emojis2.TabIndex = 74;
            this.richtextbox_emojis2.Text = "THANK YOU🙏";
            // 
            // richtextbox_emojis3
            // 
            this.richtextbox_emojis3.BackColor = System.Drawing.SystemColors.Control;
            this.richtextbox_emojis3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richtextbox_emojis3.Location = new System.Drawing.Point(72, 171);
            this.richtextbox_emojis3.Multiline = false;
            this.richtextbox_emojis3.Name = "richtextbox_emojis3";
            this.richtextbox_emojis3.ReadOnly = true;
            this.richtextbox_emojis3.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richtextbox_emojis3.Size = new System.Drawing.Size(100, 13);
            this.richtextbox_emojis3.TabIndex = 75;
            this.richtextbox_emojis3.Text = "👍👍";
            // 
            // richtextbox_emojis4
            // 
            this.richtextbox_emojis4.BackColor = System.Drawing.SystemColors.Control;
            this.richtextbox_emojis4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richtextbox_emojis4.Location = new System.Drawing.Point(72, 185);
            this.richtextbox_emojis4.Multiline = false;
            this.richtextbox_emojis4.Name = "richtextbox_emojis4";
            this.richtextbox_emojis4.ReadOnly = true;
            this.richtextbox_emojis4.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richtextbox_emojis4.Size = new System.Drawing.Size(100, 13);
            this.richtextbox_emojis4.TabIndex = 76;
            this.richtextbox_emojis4.Text = "BYE BYE 👋👋";
            // 
            // richtextbox_emojis5
            // 
            this.richtextbox_emojis5.BackColor = System.Drawing.SystemColors.Control;
            this.richtextbox_emojis5.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richtextbox_emojis5.Location = new System.Drawing.Point(72, 199);
            this.richtextbox_emojis5.Multiline = false;
            this.richtextbox_emojis5.Name = "richtextbox_emojis5";
            this.richtextbox_emojis5.ReadOnly = true;
            this.richtextbox_emojis5.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richtextbox_emojis5.Size = new System.Drawing.Size(100, 13);
            this.richtextbox_emojis5.TabIndex = 77;
            this.richtextbox_emojis5.Text = "😎";
            // 
            // richtextbox_emojis6
            // 
            this.richtextbox_emojis6.BackColor = System.Drawing.SystemColors.Control;
            this.richtextbox_emojis6.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richtextbox_emojis6.Location = new System.Drawing.Point(72, 213);
            this.richtextbox_emojis6.Multiline = false;
            this.richtextbox_emojis6.Name = "richtextbox_emojis6";
            this.richtextbox_emojis6.ReadOnly = true;
            this.richtextbox_emojis6.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richtextbox_emojis6.Size = new System.Drawing.Size(100, 13);
            this.richtextbox_emojis6.TabIndex = 78;
            this.richtextbox_emojis6.Text = "👌👌";
            // 
            // label_embed_tag_gpsloc_info
            // 
            this.label_embed_tag_gpsloc_info.AutoSize = true;
            this.label_embed_tag_gpsloc_info.Location = new System.Drawing.Point(379, 183);
            this.label_embed_tag_gpsloc_info.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_embed_tag_gpsloc_info.Name = "label_embed_tag_gpsloc_info";
            this.label_embed_tag_gpsloc_info.Size = new System.Drawing.Size(85, 13);
            this.label_embed_tag_gpsloc_info.TabIndex = 80;
            this.label_embed_tag_gpsloc_info.Text = "My GPS Locator";
            // 
            // label_embed_tag_gpsloc
            // 
            this.label_embed_tag_gpsloc.AutoSize = true;
            this.label_embed_tag_gpsloc.Location = new System.Drawing.Point(303, 183);
            this.label_embed_tag_gpsloc.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_embed_tag_gpsloc.Name = "label_embed_tag_gpsloc";
            this.label_embed_tag_gpsloc.Size = new System.Drawing.Size(62, 13);
            this.label_embed_tag_gpsloc.TabIndex = 79;
            this.label_embed_tag_gpsloc.Text = "<GPSLOC>";
            // 
            // label_embed_tag_frequency_scheduler_info
            // 
            this.label_embed_tag_frequency_scheduler_info.AutoSize = true;
            this.label_embed_tag_frequency_scheduler_info.Location = new System.Drawing.Point(379, 235);
            this.label_embed_tag_frequency_scheduler_info.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_embed_tag_frequency_scheduler_info.Name = "label_embed_tag_frequency_scheduler_info";
            this.label_embed_tag_frequency_scheduler_info.Size = new System.Drawing.Size(143, 13);
            this.label_embed_tag_frequency_scheduler_info.TabIndex = 82;
            this.label_embed_tag_frequency_scheduler_info.Text = "My frequency scheduler plan";
            // 
            // label_embed_tag_frequency_scheduler
            // 
            this.label_embed_tag_frequency_scheduler.AutoSize = true;
            this.label_embed_tag_frequency_scheduler.Location = new System.Drawing.Point(303, 235);
            this.label_embed_tag_frequency_scheduler.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_embed_tag_frequency_scheduler.Name = "label_embed_tag_frequency_scheduler";
            this.label_embed_tag_frequency_scheduler.Size = new System.Drawing.Size(32, 13);
            this.label_embed_tag_frequency_scheduler.TabIndex = 81;
            this.label_embed_tag_frequency_scheduler.Text = "<FS>";
            // 
            // label_embed_tag_utc_date_time_info
            // 
            this.label_embed_tag_utc_date_time_info.AutoSize = true;
            this.label_embed_tag_utc_date_time_info.Location = new System.Drawing.Point(379, 262);
            this.label_embed_tag_utc_date_time_info.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_embed_tag_utc_date_time_info.Name = "label_embed_tag_utc_date_time_info";
            this.label_embed_tag_utc_date_time_info.Size = new System.Drawing.Size(133, 13);
            this.label_embed_tag_utc_date_time_info.TabIndex = 84;
            this.label_embed_tag_utc_date_time_info.Text = "Current UTC date and time";
            // 
            // label_embed_tag_utc_date_time
            // 
            this.label_embed_tag_utc_date_time.AutoSize = true;
            this.label_embed_tag_utc_date_time.Location = new System.Drawing.Point(303, 262);
            this.label_embed_tag_utc_date_time.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_embed_tag_utc_date_time.Name = "label_embed_tag_utc_date_time";
            this.label_embed_tag_utc_date_time.Size = new System.Drawing.Size(67, 13);
            this.label_embed_tag_utc_date_time.TabIndex = 83;
            this.label_embed_tag_utc_date_time.Text = "<UTCTIME>";
            // 
            // label_embed_tag_my_date_time_info
            // 
            this.label_embed_tag_my_date_time_info.AutoSize = true;
            this.label_embed_tag_my_date_time_info.Location = new System.Drawing.Point(379, 249);
            this.label_embed_tag_my_date_time_info.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_embed_tag_my_date_time_info.Name = "label_embed_tag_my_date_time_info";
            this.label_embed_tag_my_date_time_info.Size = new System.Drawing.Size(124, 13);
            this.label_embed_tag_my_date_time_info.TabIndex = 86;
            this.label_embed_tag_my_date_time_info.Text = "My current date and time";
            // 
            // label_embed_tag_my_date_time
            // 
            this.label_embed_tag_my_date_time.AutoSize = true;
            this.label_embed_tag_my_date_time.Location = new System.Drawing.Point(303, 249);
            this.label_embed_tag_my_date_time.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_embed_tag_my_date_time.Name = "label_embed_tag_my_date_time";
            this.label_embed_tag_my_date_time.Size = new System.Drawing.Size(61, 13);
            this.label_embed_tag_my_date_time.TabIndex = 85;
            this.label_embed_tag_my_date_time.Text = "<MYTIME>";
            // 
            // label_embed_tag_email_info
            // 
            this.label_embed_tag_email_info.AutoSize = true;
            this.label_embed_tag_email_info.Location = new System.Drawing.Point(379, 170);
            this.label_embed_tag_email_info.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_embed_tag_email_info.Name = "label_embed_tag_email_info";
            this.label_embed_tag_email_info.Size = new System.Drawing.Size(49, 13);
            this.label_embed_tag_email_info.TabIndex = 88;
            this.label_embed_tag_email_info.Text = "My Email";
            // 
            // label_embed_tag_email
            // 
            this.label_embed_tag_email.AutoSize = true;
            this.label_embed_tag_email.Location = new System.Drawing.Point(303, 170);
            this.label_embed_tag_email.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_embed_tag_email.Name = "label_embed_tag_email";
            this.label_embed_tag_email.Size = new System.Drawing.Size(51, 13);
            this.label_embed_tag_email.TabIndex = 87;
            this.label_embed_tag_email.Text = "<EMAIL>";
            // 
            // Form6
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(645, 344);
            this.Controls.Add(this.label_embed_tag_email_info);
            this.Controls.Add(this.label_embed_tag_email);
            this.Controls.Add(this.label_embed_tag_my_date_time_info);
            this.Controls.Add(this.label_embed_tag_my_date_time);
            this.Controls.Add(this.label_embed_tag_utc_date_time_info);
            this.Controls.Add(this.label_embed_tag_utc_date_time);
            this.Controls.Add(this.label_embed_tag_frequency_scheduler_info);
            this.Controls.Add(this.label_embed_tag_frequency_scheduler);
            this.Controls.Add(this.label_embed_tag_gpsloc_info);
            this.Controls.Add(this.label_embed_tag_gpsloc);
            this.Controls.Add(this.richtextbox_emojis6);
            this.Controls.Add(this.richtextbox_emojis5);
            this.Controls.Add(this.richtextbox_emojis4);
            this.Controls.Add(this.richtextbox_emojis3);
            this.Controls.Add(this.richtextbox_emojis2);
            this.Controls.Add(this.richtextbox_emojis1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label_embed_tag_hloc_info);
            this.Controls.Add(this.label_embed_tag_hqth_info);
            this.Controls.Add(this.label_embed_tag_hname_info);
            this.Controls.Add(this.label_embed_tag_hcall_info);
            this.Controls.Add(this.label_embed_tag_pwr_info);
            this.Controls.Add(this.label_embed_tag_ant_info);
            this.Controls.Add(this.label_embed_tag_rig_info);
            this.Controls.Add(this.label_embed_tag_loc_info);
            this.Controls.Add(this.label_embed_tag_qth_info);
            this.Controls.Add(this.label_embed_tag_name_info);
            this.Controls.Add(this.label_embed_tag_hloc);
            this.Controls.Add(this.label_embed_tag_hqth);
            this.Controls.Add(this.label_embed_tag_hname);
            this.Controls.Add(this.label_embed_tag_pwr);
            this.Controls.Add(this.label_embed_tag_ant);
            this.Controls.Add(this.label_embed_tag_rig);
            this.Controls.Add(this.label_embed_tag_loc);
            this.Controls.Add(this.label_embed_tag_qth);
            this.Controls.Add(this.label_embed_tag_name);
            this.Controls.Add(this.label_sounds_hihim);
            this.Controls.Add(this.label_sounds_hihiw);
            this.Controls.Add(this.label_sounds_ring);
            this.Controls.Add(this.label_sounds_hihim_info);
            this.Controls.Add(this.label_sounds_hihiw_info);
            this.Controls.Add(this.label_sounds_ring_info);
            this.Controls.Add(this.label_sounds_ding_info);
            this.Controls.Add(this.label_embed_tag_hcall);
            this.Controls.Add(this.label_embed_tag_call_info);
            this.Controls.Add(this.label_embed_info_into_tags);
            this.Controls.Add(this.label_embed_tag_call);
            this.Controls.Add(this.label_embed_info_into_tags_info);
            this.Controls.Add(this.label_gestures);
            this.Controls.Add(this.label_sounds);
            this.Controls.Add(this.label_emojis);
            this.Controls.Add(this.label_sound_ding);
            this.Controls.Add(this.button_close);
            this.Controls.Add(this.label_gestures_info);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.Name = "Form6";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "VarAC Gestures Catalog";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_gestures_info;
        private System.Windows.Forms.Button button_close;
        private System.Windows.Forms.Label label_sound_ding;
        private System.Windows.Forms.Label label_sounds;
        private System.Windows.Forms.Label label_gestures;
        private System.Windows.Forms.Label label_embed_info_into_tags;
        private System.Windows.Forms.Label label_embed_info_into_tags_info;
        private System.Windows.Forms.Label label_embed_tag_call;
        private System.Windows.Forms.Label label_embed_tag_call_info;
        private System.Windows.Forms.Label label_embed_tag_hcall;
        private System.Windows.Forms.Label label_sounds_ding_info;
        private System.Windows.Forms.Label label_sounds_ring_info;
        private System.Windows.Forms.Label label_sounds_hihiw_info;
        private System.Windows.Forms.Label label_sounds_hihim_info;
        private System.Windows.Forms.Label label_sounds_ring;
        private System.Windows.Forms.Label label_sounds_hihiw;
        private System.Windows.Forms.Label label_sounds_hihim;
        private System.Windows.Forms.Label label_emojis;
        private System.Windows.Forms.Label label_embed_tag_name;
        private System.Windows.Forms.Label label_embed_tag_qth;
        private System.Windows.Forms.Label label_embed_tag_ant;
        private System.Windows.Forms.Label label_embed_tag_rig;
        private System.Windows.Forms.Label label_embed_tag_loc;
        private System.Windows.Forms.Label label_embed_tag_pwr;
        private System.Windows.Forms.Label label_embed_tag_hname;
        private System.Windows.Forms.Label label_embed_tag_hloc;
        private System.Windows.Forms.Label label_embed_tag_hqth;
        private System.Windows.Forms.Label label_embed_tag_name_info;
        private System.Windows.Forms.Label label_embed_tag_qth_info;
        private System.Windows.Forms.Label label_embed_tag_loc_info;
        private System.Windows.Forms.Label label_embed_tag_pwr_info;
        private System.Windows.Forms.Label label_embed_tag_ant_info;
        private System.Windows.Forms.Label label_embed_tag_rig_info;
        private System.Windows.Forms.Label label_embed_tag_hloc_info;
        private System.Windows.Forms.Label label_embed_tag_hqth_info;
        private System.Windows.Forms.Label label_embed_tag_hname_info;
        private System.Windows.Forms.Label label_embed_tag_hcall_info;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.RichTextBox richtextbox_emojis1;
        private System.Windows.Forms.RichTextBox richtextbox_emojis2;
        private System.Windows.Forms.RichTextBox richtextbox_emojis3;
        private System.Windows.Forms.RichTextBox richtextbox_emojis4;
        private System.Windows.Forms.RichTextBox richtextbox_emojis5;
        private System.Windows.Forms.RichTextBox richtextbox_emojis6;
        private System.Windows.Forms.Label label_embed_tag_gpsloc_info;
        private System.Windows.Forms.Label label_embed_tag_gpsloc;
        private System.Windows.Forms.Label label_embed_tag_frequency_scheduler_info;
        private System.Windows.Forms.Label label_embed_tag_frequency_scheduler;
        private System.Windows.Forms.Label label_embed_tag_utc_date_time_info;
        private System.Windows.Forms.Label label_embed_tag_utc_date_time;
        private System.Windows.Forms.Label label_embed_tag_my_date_time_info;
        private System.Windows.Forms.Label label_embed_tag_my_date_time;
        private System.Windows.Forms.Label label_embed_tag_email_info;
        private System.Windows.Forms.Label label_embed_tag_email;
    }
}
