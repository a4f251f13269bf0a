/*
 * Builds an hourly SNR profile of received beacon and CQ frames from the local SQLite cqframe
 * table and shows it as a table and as a 24-point line chart. The callsign, band, locator prefix
 * and day-window filters are read from the controls each time analyze runs. The Shown event
 * triggers the first run, so the values set during Load (constructor arguments, localized labels,
 * colors) are already in place by then. Each run rebuilds the grid rows, the series, the axis
 * ranges and a red strip marking the current UTC hour. That strip is kept in a field so the
 * highlight checkbox can later add or remove the same instance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Data;
using System.Windows.Forms.DataVisualization.Charting;
using System.Linq;
using Expression = System.Linq.Expressions.Expression;

using System.Diagnostics;
using System.Media;
using System.Drawing.Imaging;
using static VarAC.VarAC;





namespace VarAC
{
	public partial class Form48 : Form
	{
		/// <summary>
		/// Only the value "rtl" changes anything, and only the analyze button's text direction. The
		/// localization file can set it during Load.
		/// </summary>
		public string direction = "ltr";
		
		//global chart strip, for highlighting the current hour/timeframe
		private StripLine current_time_strip;

		

		/// <summary>
		/// Callsign and band passed to the constructor. Load copies them into the combo boxes,
		/// replacing the designer defaults of "ALL" and "20m".
		/// </summary>
		public string selected_callsign = "";
		public string selected_band = "";

		/// <summary>
		/// These are static, so every instance's Load uses the position written by the most recent
		/// constructor call.
		/// </summary>
		public static int start_screen_position_x = 50;
		public static int start_screen_position_y = 50;

		/// <summary>
		/// Fixed day on which all 24 hourly points and the current-hour strip are placed, so only
		/// the time of day matters. 1900-01-01 is OLE Automation date 2.0, so hour 13 sits at 2.0 +
		/// 13/24 ≈ 2.5417.
		/// </summary>
		public static DateTime baseDate = new DateTime(1900, 1, 1);

		public Form48(int screen_position_x, int screen_position_y, string callsign, string band)
		{
			start_screen_position_x = screen_position_x;
			start_screen_position_y = screen_position_y;
			selected_callsign = callsign;
			selected_band = band;
			
			InitializeComponent();

			
		}

		private void Form48_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Flag from the shared VarAC class, cleared here so the rest of the program treats the
			// analyzer as closed.
			path_analyzer_is_open = false;
		}
		private void combobox_callsign_DropDown(object sender, EventArgs e)
		{
		   // The binding is removed first because WinForms does not allow Items to be changed
		   // while DataSource is set. The list is rebuilt on every drop-down, so it follows the
		   // current preference mode.
		   combobox_callsign.DataSource = null;
                combobox_callsign.Items.Clear();
                List<string> callsigns_filtered_and_sorted = get_callsigns_list_by_preference(callsigns_dropdown_mode);
				// "ALL" is the value that button_analyze_Click compares against to drop the
				// callsign filter.
				callsigns_filtered_and_sorted.Insert(0, "ALL");
                combobox_callsign.DataSource = callsigns_filtered_and_sorted;
		}

		private void button_analyze_Click(object sender, EventArgs e)
		{
			// Stays empty if anything in the query step throws. In that case the grid stays
			// cleared and the chart is drawn with 24 empty points.
			DataTable results = new DataTable();
			dg_snr_by_hour.Rows.Clear();
		    SQLiteConnection sqlite3_database_connection = new SQLiteConnection("Data Source = " + db_file + ";");
			
			try
			{
				sqlite3_database_connection.DefaultTimeout = sqlite_deafult_timeout_seconds;
				sqlite3_database_connection.Open();
				SQLiteCommand mycommand;

				mycommand = sqlite3_database_connection.CreateCommand();

				// Excludes rows whose SNR is blank, null or outside -100..100, and frames from the
				// local station (@val4). Results are grouped by the two-digit UTC hour of
				// cqframe_time, so at most 24 rows come back, keyed like "07:00".
				string query = @" SELECT 
						strftime('%H:00', cqframe_time) AS hour_bucket,
						ROUND(AVG(snr), 1) AS avg_snr,
						MAX(snr) AS max_snr,
						count(id) as total_beacons_cqs,
						count(distinct from_callsign) as number_of_callsigns,
						GROUP_CONCAT(DISTINCT from_callsign) as callsigns
					FROM cqframe where snr != '' and snr is not null and snr >= -100 and snr <= 100 and from_callsign != @val4";
					// Each optional clause here must be paired with the parameter added below
					// under the same condition. The placeholder names link clause and value, not
					// the order of addition.
					if(textbox_locator_prefix.Text != "")
					{
						query = query + @" and locator like @val1";
					}
					if(combobox_band.Text != "ALL")
					{
						query = query + @" and band = @val2";
					}
					if(combobox_callsign.Text != "ALL")
					{
						query = query + @" and from_callsign = @val3";
					}
					query = query + @" and cqframe_time >= @val5
					GROUP BY hour_bucket
					ORDER BY hour_bucket";
					mycommand.CommandText = query;
					mycommand.Parameters.Add(new SQLiteParameter("@val4", mycallsign));
					if(textbox_locator_prefix.Text != "")
					{
						// The trailing % makes the LIKE a prefix match, so "JN" matches "JN45".
						mycommand.Parameters.Add(new SQLiteParameter("@val1",textbox_locator_prefix.Text+"%"  ));
					}
					if(combobox_band.Text != "ALL")
					{
						mycommand.Parameters.Add(new SQLiteParameter("@val2", combobox_band.Text ));
					}
					if(combobox_callsign.Text != "ALL")
					{
						mycommand.Parameters.Add(new SQLiteParameter("@val3", combobox_callsign.Text ));
					}
					// The window starts at the current UTC time minus the chosen number of days. A
					// non-numeric entry in the days box throws here and is logged by the catch
					// below.
					mycommand.Parameters.Add(new SQLiteParameter("@val5", DateTime.UtcNow.AddDays((-1) * Convert.ToInt32(combobox_last_days.Text))));
					
					
					if(debug_mode){write_log("DB: " + query);}

				using (SQLiteDataReader sqlite_datareader = mycommand.ExecuteReader())
				{
					results.Load(sqlite_datareader);
				}
				// Closed here and again in the catch, so the connection is released whether or not
				// the query succeeds.
				if (sqlite3_database_connection.State == ConnectionState.Open) { sqlite3_database_connection.Close(); }
				
				chart_snr_by_hour.Titles.Clear();
				// The title lists each active filter, e.g. "... for Band:20m (Last 30 days)".
				string chart_title = mycallsign + " hourly SNR history for";
				if(combobox_callsign.Text != "ALL") {chart_title = chart_title + " Callsign:" + combobox_callsign.Text ;}
				if(combobox_band.Text != "ALL") {chart_title = chart_title + " Band:" + combobox_band.Text;}
				if(textbox_locator_prefix.Text != "") {chart_title = chart_title + " Locator:" + textbox_locator_prefix.Text;}
				chart_title = chart_title + " (Last " + combobox_last_days.Text + " days)";
				Title chart_data_title = chart_snr_by_hour.Titles.Add(chart_title);
				chart_data_title.ForeColor = color_foreground;
				chart_data_title.BackColor = color_background;
				chart_data_title.Font = new System.Drawing.Font("Segoe UI", 12);
				

			}
			catch (Exception ex)
			{
				write_log("Error: unable to load some SNR data entries from SQLite:" + ex.Message+Environment.NewLine+ex.StackTrace);
				if (sqlite3_database_connection.State == ConnectionState.Open) { sqlite3_database_connection.Close(); }
			}

			if(results.Rows.Count > 0)
			{
				// Each grouped row becomes one grid row, with every value converted to text. A row
				// that fails is logged and skipped, and the remaining rows still load.
				foreach(DataRow row in results.Rows)
				{
					try
					{


						string hour_utc = row["hour_bucket"].ToString();
						string avg_snr = row["avg_snr"].ToString();
						string max_snr = row["max_snr"].ToString();
						string total_beacons_cqs = row["total_beacons_cqs"].ToString();
						string number_of_callsigns = row["number_of_callsigns"].ToString();
						string callsigns = row["callsigns"].ToString();

						dg_snr_by_hour.Rows.Add(hour_utc, avg_snr, max_snr, total_beacons_cqs, number_of_callsigns, callsigns);
					}
					catch (Exception ex)
					{
						write_log("Error: unable to load SNR data from SQLite:" + ex.Message+Environment.NewLine+ex.StackTrace);
						if (sqlite3_database_connection.State == ConnectionState.Open) { sqlite3_database_connection.Close(); }
					}
				}
				// Removes the selection the grid would otherwise show on its first row.
				dg_snr_by_hour.ClearSelection();
			}

			// Create series
			Series series = new Series("");
			series.ChartType = SeriesChartType.Line;
			series.XValueType = ChartValueType.DateTime;

			DateTime dayStart = new DateTime(1900, 1, 1);

			// Convert results to dictionary for lookup
			var snrLookup = results.AsEnumerable().ToDictionary(
				r => r.Field<string>("hour_bucket"),              // e.g. "00:00"
				r => Convert.ToDouble(r["avg_snr"])                         // avg_snr
			);
			// Walks all 24 hours so the series always spans a whole day. Hours missing from the
			// result get an empty point, which keeps a slot on the axis but carries no value.
			for (int hour = 0; hour < 24; hour++)
			{
				// The key must match the SQL "%H:00" format, so hour 7 gives "07:00".
				string hourKey = $"{hour:D2}:00";
				DateTime xValue = dayStart.AddHours(hour);

				if (snrLookup.TryGetValue(hourKey, out double value))
				{
					series.Points.AddXY(xValue, value);
				}
				else
				{
					// Add empty point for hours with no data
					DataPoint dp = new DataPoint();
					dp.XValue = xValue.ToOADate();
					dp.IsEmpty = true;
					series.Points.Add(dp);
				}
			}



			chart_snr_by_hour.ChartAreas[0].AxisX.LabelStyle.Format = "HH:mm";
			chart_snr_by_hour.ChartAreas[0].AxisX.IntervalType = DateTimeIntervalType.Hours;
			chart_snr_by_hour.ChartAreas[0].AxisX.Interval = 1;
			series.ChartType = SeriesChartType.Line;
			series.Color = Color.DodgerBlue;
			series.BorderWidth = 2;
			series.XValueType = ChartValueType.Time;
			series.MarkerStyle = MarkerStyle.Circle;

			// Finds the highest average SNR among non-empty points. On a tie the earliest hour
			// wins, because the descending sort is stable. That point gets a larger red marker and
			// a label.
			var maxYPoint = series.Points
				.Where(p => !p.IsEmpty)       // exclude null/empty points
				.OrderByDescending(p => p.YValues[0])
				.FirstOrDefault();

			if (maxYPoint != null)
			{
				maxYPoint.MarkerStyle = MarkerStyle.Circle;
				maxYPoint.MarkerSize = 12;
				maxYPoint.MarkerColor = Color.Red;
				maxYPoint.BorderColor = Color.Black;
				maxYPoint.BorderWidth = 2;

				// The custom format keeps up to two decimals, so -7.5 gives "-7.5 dB (Best)".
				maxYPoint.Label = maxYPoint.YValues[0].ToString("0.## dB (Best)");

				maxYPoint.LabelForeColor = Color.Red;

				maxYPoint.Font = new Font("Segoe UI", 8, FontStyle.Bold);
			}

			// The previous series is removed so repeated runs don't stack lines.
			chart_snr_by_hour.Series.Clear();
			chart_snr_by_hour.Series.Add(series);




			//scale the Y axis,so values can fit within boundries of the graph, and set the min/max
			var values = series.Points
				.Where(p => !p.IsEmpty)
				.Select(p => p.YValues[0])
				.ToList();

			if (values.Count > 0)
			{
				// Pads the Y range by 30% of the spread on each side, then rounds outward. For
				// example, min -18 and max -6 give range 12 and buffer 3.6, so the axis runs from
				// -22 to -2. When all values are equal the buffer becomes 1, so a single -10 gives
				// -11 to -9.
				double minY = values.Min();
				double maxY = values.Max();

				double percentBuffer = 0.3;
				double range = maxY - minY;
				double buffer = range * percentBuffer;

				// Avoid zero range when min == max
				if (buffer == 0) buffer = 1;

				double minWithBuffer = minY - buffer;
				double maxWithBuffer = maxY + buffer;

				chart_snr_by_hour.ChartAreas[0].AxisY.Minimum = Math.Floor(minWithBuffer);
				chart_snr_by_hour.ChartAreas[0].AxisY.Maximum = Math.Ceiling(maxWithBuffer);
				chart_snr_by_hour.ChartAreas[0].AxisY.LabelStyle.Format = "0"; // force integer labels
			}

			// Now set X axis explicitly to the full day range
			chart_snr_by_hour.ChartAreas[0].AxisX.Minimum = dayStart.ToOADate();
			// The X range ends at 23:00, the last hourly point.
			chart_snr_by_hour.ChartAreas[0].AxisX.Maximum = dayStart.AddHours(23).ToOADate();

			//recalculate
			chart_snr_by_hour.ChartAreas[0].RecalculateAxesScale();

			//Format X axis as just the hour
			chart_snr_by_hour.ChartAreas[0].AxisX.LabelStyle.Format = "HH";
			chart_snr_by_hour.ChartAreas[0].AxisX.IntervalType = DateTimeIntervalType.Hours;
			chart_snr_by_hour.ChartAreas[0].AxisX.Interval = 1;

			//current time strip

			// Compute today's baseDate + current hour
			ChartArea chart_area = chart_snr_by_hour.ChartAreas[0];
			DateTime now = DateTime.UtcNow;
			DateTime currentHourInChart = baseDate.AddHours(now.Hour);
			double currentHourX = currentHourInChart.ToOADate();

			
			// Clear existing strips
			chart_area.AxisX.StripLines.Clear();

				// Create strip
				current_time_strip = new StripLine
				{
					Interval = 0, // One-time: no repeats
					IntervalOffset = baseDate.AddHours(DateTime.UtcNow.Hour).ToOADate(),
					StripWidth = TimeSpan.FromHours(1).TotalDays,
					BackColor = Color.FromArgb(120, Color.Red),
				};

				// The strip is rebuilt on every run at the current UTC hour, one hour (1/24 of a
				// day) wide. It is stored in current_time_strip so the checkbox handler works on
				// this exact instance, and it is only added here when the box is checked.
				if (checkbox_highlight_current_timeframe.Checked)
				{
					chart_area.AxisX.StripLines.Add(current_time_strip);
				}
			

		}

		private void chart_snr_by_hour_MouseMove(object sender, MouseEventArgs e)
		{
			Chart chart = sender as Chart;

			// The tooltip changes only when the pointer is over a data point. It is set on the
			// whole series, using the hovered point's values, e.g. "13:00, AVERAGE SNR: -9.4".
			HitTestResult result = chart.HitTest(e.X, e.Y);
			if (result.ChartElementType == ChartElementType.DataPoint)
			{
				DataPoint thePoint = chart.Series[result.Series.Name].Points[result.PointIndex];
					DateTime pointTime = DateTime.FromOADate(thePoint.XValue);
					chart.Series[result.Series.Name].ToolTip = string.Format("{0:HH:mm}, AVERAGE SNR: {1}", pointTime, thePoint.YValues[0]);
			}

		}

		private void Form48_Load(object sender, EventArgs e)
		{
			// The icon is switched according to software_id.
			if(software_id == 2)
			{
				this.Icon = global::VarAC.Properties.Resources.app_icon_SylaRio;
			}
			

			this.Location = new System.Drawing.Point(start_screen_position_x, start_screen_position_y);


			// Each localized string replaces the designer text only when non-empty, so a missing
			// key keeps the default text.
			if (ui_language_from_file)
			{
				IniFile localizationFile = new IniFile(ui_language_file_path);
				string localized_text = "";
				string section_prefix = "path_analyzer_";



				localized_text = get_localization_text(localizationFile, section_prefix + "form_title");
				if (localized_text != "") { this.Text = localized_text; }

				localized_text = get_localization_text(localizationFile, section_prefix + "direction");
				if (localized_text != "") { direction = localized_text; }


				//datagrid
				localized_text = get_localization_text(localizationFile, section_prefix + "table_column_hour");
				if (localized_text != "") { hour.HeaderText = localized_text; }

				localized_text = get_localization_text(localizationFile, section_prefix + "table_column_avg_snr");
				if (localized_text != "") { avg_snr.HeaderText = localized_text; }

				localized_text = get_localization_text(localizationFile, section_prefix + "table_column_max_snr");
				if (localized_text != "") { max_snr.HeaderText = localized_text; }

				localized_text = get_localization_text(localizationFile, section_prefix + "table_column_beacons_cqs");
				if (localized_text != "") { beacons_cqs.HeaderText = localized_text; }

				localized_text = get_localization_text(localizationFile, section_prefix + "table_column_number_of_callsigns");
				if (localized_text != "") { number_of_callsigns.HeaderText = localized_text; }

				localized_text = get_localization_text(localizationFile, section_prefix + "table_column_callsigns");
				if (localized_text != "") { callsigns.HeaderText = localized_text; }

				localized_text = get_localization_text(localizationFile, section_prefix + "label_callsign");
				if (localized_text != "") { label_callsign.Text = localized_text; }

				localized_text = get_localization_text(localizationFile, section_prefix + "label_band");
				if (localized_text != "") { label_band.Text = localized_text; }

				localized_text = get_localization_text(localizationFile, section_prefix + "label_locator_prefix");
				if (localized_text != "") { label_locator_prefix.Text = localized_text; }

				localized_text = get_localization_text(localizationFile, section_prefix + "label_last_days");
				if (localized_text != "") { label_last_days.Text = localized_text; }

				localized_text = get_localization_text(localizationFile, section_prefix + "button_analyze");
				if (localized_text != "") { button_analyze.Text = localized_text; }

				localized_text = get_localization_text(localizationFile, section_prefix + "button_copy_graph_to_clipboard");
				if (localized_text != "") { button_copy_graph_to_clipboard.Text = localized_text; }

				localized_text = get_localization_text(localizationFile, section_prefix + "checkbox_highlight_current_timeframe");
				if (localized_text != "") { checkbox_highlight_current_timeframe.Text = localized_text; }


			}

			if(direction == "rtl")
			{
				button_analyze.RightToLeft = RightToLeft.Yes;
			}
			// Set after localization and before Shown, so the first automatic analysis uses the
			// constructor's callsign and band.
			combobox_callsign.Text = selected_callsign;
			combobox_band.Text = selected_band;

		

			

			//colors
			this.BackColor = color_background;
			dg_snr_by_hour.ColumnHeadersDefaultCellStyle.ForeColor = color_foreground;
			dg_snr_by_hour.ColumnHeadersDefaultCellStyle.BackColor = color_background;
			dg_snr_by_hour.ColumnHeadersDefaultCellStyle.SelectionForeColor = color_foreground;
			dg_snr_by_hour.ColumnHeadersDefaultCellStyle.SelectionBackColor = color_background;
			dg_snr_by_hour.DefaultCellStyle.ForeColor = color_foreground;
			dg_snr_by_hour.DefaultCellStyle.BackColor = color_background;
			dg_snr_by_hour.BackgroundColor = color_background;

			label_callsign.ForeColor = color_foreground;
			label_callsign.BackColor = color_background;
			label_locator_prefix.ForeColor = color_foreground;
			label_locator_prefix.BackColor = color_background;
			label_band.ForeColor = color_foreground;
			label_band.BackColor = color_background;
			label_last_days.ForeColor = color_foreground;
			label_last_days.BackColor = color_background;
			combobox_callsign.ForeColor = color_foreground;
			combobox_callsign.BackColor = color_background;
			combobox_band.ForeColor = color_foreground;
			combobox_band.BackColor = color_background;
			combobox_last_days.ForeColor = color_foreground;
			combobox_last_days.BackColor = color_background;
			textbox_locator_prefix.ForeColor = color_foreground;
			textbox_locator_prefix.BackColor = color_background;
			button_analyze.ForeColor = color_button_enabled_foreground;
			button_analyze.BackColor = color_button_set1_background;
			button_analyze.FlatStyle = button_style;
			button_copy_graph_to_clipboard.ForeColor = color_button_enabled_foreground;
			button_copy_graph_to_clipboard.BackColor = color_button_set1_background;
			button_copy_graph_to_clipboard.FlatStyle = button_style;

			//chart
			chart_snr_by_hour.ForeColor = color_foreground;
			chart_snr_by_hour.BackColor = color_background;
			chart_snr_by_hour.ChartAreas[0].AxisY.Title = "SNR (dB)";        // Y-axis label
			chart_snr_by_hour.ChartAreas[0].AxisY.TitleFont = new System.Drawing.Font("Segoe UI", 9);
			chart_snr_by_hour.ChartAreas[0].AxisY.TitleForeColor = Color.Black;

			chart_snr_by_hour.ChartAreas[0].AxisX.Title = "Hour (UTC)"; // X-axis label
			chart_snr_by_hour.ChartAreas[0].AxisX.TitleFont = new System.Drawing.Font("Segoe UI", 9);
			chart_snr_by_hour.ChartAreas[0].AxisX.TitleForeColor = Color.Black;
			
			chart_snr_by_hour.ChartAreas[0].BackColor = color_background;
			chart_snr_by_hour.ChartAreas[0].AxisX.LineColor = color_foreground;
			chart_snr_by_hour.ChartAreas[0].AxisX.LabelStyle.ForeColor = color_foreground;
			chart_snr_by_hour.ChartAreas[0].AxisX.TitleForeColor = color_foreground;
			chart_snr_by_hour.ChartAreas[0].AxisX.MajorGrid.LineColor = Color.Gray;
			chart_snr_by_hour.ChartAreas[0].AxisY.LineColor = color_foreground;
			chart_snr_by_hour.ChartAreas[0].AxisY.TitleForeColor = color_foreground;
			chart_snr_by_hour.ChartAreas[0].AxisY.LabelStyle.ForeColor = color_foreground;
			chart_snr_by_hour.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.Gray;

			

			// Called last, after every control's colors have been set.
			ui_uplift.apply(this, button_analyze);

			
		}

		private void Form48_Shown(object sender, EventArgs e)
		{
			// Runs the first analysis as soon as the form is displayed. This also creates
			// current_time_strip before the user can toggle the checkbox.
			button_analyze.PerformClick();
		}

		private void button_copy_graph_to_clipboard_Click(object sender, EventArgs e)
		{
			// Renders the chart at its current on-screen size into a bitmap and places it on the
			// clipboard.
			Bitmap bmp = new Bitmap(chart_snr_by_hour.Width, chart_snr_by_hour.Height);
			chart_snr_by_hour.DrawToBitmap(bmp, new Rectangle(0, 0, chart_snr_by_hour.Width, chart_snr_by_hour.Height));
			Clipboard.SetImage(bmp);
		}

		private void checkbox_highlight_current_timeframe_CheckedChanged(object sender, EventArgs e)
		{
			StripLinesCollection stripLines = chart_snr_by_hour.ChartAreas[0].AxisX.StripLines;

			// The Contains checks keep the strip from being added twice or removed when absent.
			// The strip acted on is the one built by the most recent analysis.
			if (checkbox_highlight_current_timeframe.Checked)
			{
				// Add strip only if it's not already added
				if (!stripLines.Contains(current_time_strip))
				{
					stripLines.Add(current_time_strip);
				}
			}
			else
			{
				// Remove if exists
				if (stripLines.Contains(current_time_strip))
				{
					stripLines.Remove(current_time_strip);
				}
			}
		}
	}
}
