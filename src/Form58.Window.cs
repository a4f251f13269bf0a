using System;
using System.Data.SQLite;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Microsoft.Win32;
using static VarAC.Form38;
using static VarAC.VarAC;

namespace VarAC
{
    public partial class Form58 : Form
    {
        //========================================================================
        //
        // fit_link_in_view
        // Eases the map so the great-circle route between my locator and
        // theirs fits in the free part of the map. The route is sampled in
        // 64 steps to find how far it reaches in longitude and latitude,
        // with the longitude unwrapped so a route over the date line stays
        // in one piece. If it already fits, or the free area is too small,
        // nothing moves. Otherwise a fit is started towards the route's
        // middle, zooming out only as far as needed (never below zoom 1)
        // and never zooming in.
        //
        // Inputs:
        //   their_locator - where the other end is, four or six characters.
        //
        // Returns: false if the map size or my locator is not known,
        //          true otherwise.
        //
        //========================================================================
        private bool fit_link_in_view(string their_locator)
        {
            if (!map_base_size(out float _bw, out float _bh)) { return false; }
            if (me_local == null) { return false; }
            if (string.IsNullOrEmpty(me_local.locator)) { return false; }

            GetLatLonFromLocator(me_local.locator, out double my_lat, out double my_lon);
            GetLatLonFromLocator(their_locator, out double their_lat, out double their_lon);

            // Study the route in 64 steps, and work out the smallest and
            // largest longitude and latitude along it. Each longitude is
            // moved by whole turns to stay within half a turn of the one
            // before, so the route is never split at the date line.

            double lon_min = my_lon;
            double lon_max = my_lon;
            double lat_min = my_lat;
            double lat_max = my_lat;

            double a1 = my_lat * Math.PI / 180;
            double b1 = my_lon * Math.PI / 180;
            double a2 = their_lat * Math.PI / 180;
            double b2 = their_lon * Math.PI / 180;
            // This is the central angle between the two ends, in radians. For example, two points
            // on the equator at longitudes 0 and 90 give 2 * Asin(Sqrt(0.5)) = π/2.
            double d = 2 * Math.Asin(Math.Sqrt(Math.Pow(Math.Sin((a1 - a2) / 2), 2) + Math.Cos(a1) * Math.Cos(a2) * Math.Pow(Math.Sin((b1 - b2) / 2), 2)));
            double last_lon = my_lon;

            const int steps = 64;
            for (int i = 1; i <= steps; i++)
            {
                double lat = their_lat;
                double lon = their_lon;
                // d is 0 when both locators give the same point. Sin(d) would then be zero in the
                // divisions below, so every sample is just their point.
                if (d > 0)
                {
                    double f = i / (double)steps;
                    // These are spherical interpolation weights. At f = 1, Sin(0) makes A 0 and B
                    // 1, so the last sample is exactly their end. The loop starts at 1 because my
                    // end is already in the min and max.
                    double A = Math.Sin((1 - f) * d) / Math.Sin(d);
                    double B = Math.Sin(f * d)       / Math.Sin(d);
                    double x = A * Math.Cos(a1) * Math.Cos(b1) + B * Math.Cos(a2) * Math.Cos(b2);
                    double y = A * Math.Cos(a1) * Math.Sin(b1) + B * Math.Cos(a2) * Math.Sin(b2);
                    double z = A * Math.Sin(a1)                + B * Math.Sin(a2);
                    lat = Math.Atan2(z, Math.Sqrt(x * x + y * y)) * 180 / Math.PI;
                    lon = Math.Atan2(y, x) * 180 / Math.PI;
                }
                // For example, with last_lon 170 and a new sample of -175, the difference is -345,
                // so 360 is added to make 185. lon_max can then pass 180, and the pixel maths and
                // the whole-width shift below allow for that.
                while (lon - last_lon > 180) { lon -= 360; }
                while (lon - last_lon < -180) { lon += 360; }
                last_lon = lon;
                if (lon < lon_min) { lon_min = lon; }
                if (lon > lon_max) { lon_max = lon; }
                if (lat < lat_min) { lat_min = lat; }
                if (lat > lat_max) { lat_max = lat; }
            }
            RectangleF area = free_map_area();
            // This returns true as well, so a caller cannot tell "too small" apart from "fit
            // started" or "already fits".
            if (area.Width < 50) { return true; } // Too small to work out, so leave it alone.
            if (area.Height < 50) { return true; } // Too small to work out, so leave it alone.

            // Where the route is in pixels at the current zoom, and whether
            // it already fits within the free part of the map.

            float width_at_zoom = _bw * zoomLevel;
            float height_at_zoom = _bh * zoomLevel;

            // The map is equirectangular: longitude -180 sits at offset.X and +180 one map width
            // to the right. For example, with a width of 2000, longitude 0 lands at offset.X +
            // 1000.
            float x_left = offset.X + (float)((lon_min + 180) / 360 * width_at_zoom);
            float x_right = offset.X + (float)((lon_max + 180) / 360 * width_at_zoom);

            // Move by whole map widths so the left end of the route lies
            // at or just right of the free area's left edge.
            float roundings = (float)Math.Ceiling((area.Left - x_left) / width_at_zoom);
            x_left += roundings * width_at_zoom;
            x_right += roundings * width_at_zoom;

            float y_top = offset.Y + (float)((modem_busy_limit - lat_max) / 180 * height_at_zoom);
            float y_bottom = offset.Y + (float)((modem_busy_limit - lat_min) / 180 * height_at_zoom);

            bool already_fits = true;
            // No left-edge test is needed, because the shift above already put x_left at or right
            // of area.Left.
            if (x_right > area.Right) { already_fits = false; }
            if (y_top < area.Top) { already_fits = false; }
            if (y_bottom > area.Bottom) { already_fits = false; }
            if (already_fits) { return true; } // Already in view, so no need to move.

            // Work out a zoom level that would fit it, allowing a little space
            // around the route, and not zooming in any closer than we are now.

            float zoom_to = zoomLevel;
            // The factor 1.3 leaves a 30% margin around the route. For example, a 60° span on a
            // _bw of 1000 needs 60 / 360 * 1000 * 1.3 ≈ 216.7 pixels, so a free area 650 wide
            // gives zoom 3.0.
            double need_width = (lon_max - lon_min) / 360 * _bw * 1.3;
            double need_height = (lat_max - lat_min) / 180 * _bh * 1.3;
            // These tests can only lower zoom_to below the current zoom, never raise it. A need of
            // 0, as on a purely north-south or east-west route, skips the test and so avoids
            // dividing by zero.
            if (need_width > 0  && area.Width  / need_width  < zoom_to) { zoom_to = (float)(area.Width  / need_width); }
            if (need_height > 0 && area.Height / need_height < zoom_to) { zoom_to = (float)(area.Height / need_height); }
            // Because of this floor, a route wider than the free area at zoom 1 is left partly out
            // of view.
            if (zoom_to < 1f) { zoom_to = 1f; }

            // Where the middle of the view is now and where it has to end
            // up, as fractions of the map width and height, so the zoom can
            // change gently as well as the place. The target is moved by
            // whole map widths to the copy nearest the current view.

            float mid_x = area.X + area.Width / 2f;
            float mid_y = area.Y + area.Height / 2f;

            fit_zoom_from = zoomLevel;
            fit_zoom_to = zoom_to;
            // These are fractions of the map. fx is 0 at longitude -180 and 1 at +180. They stay
            // valid whatever the zoom, which is why step_fit works from them rather than from
            // offsets.
            fit_fx_from = (mid_x - offset.X) / width_at_zoom;
            fit_fy_from = (mid_y - offset.Y) / height_at_zoom;
            fit_fx_to = ((lon_min + lon_max) / 2 + 180) / 360;
            fit_fy_to = (modem_busy_limit - (lat_min + lat_max) / 2) / 180;
            // Rounding picks the copy of the world nearest the current view. For example, a from
            // of 1.1 and a to of 0.2 give Round(0.9) = 1, so the target becomes 1.2 and the ease
            // travels 0.1 of a map width instead of crossing the whole world.
            fit_fx_to += Math.Round(fit_fx_from - fit_fx_to);

            fit_start = DateTime.UtcNow;
            // A pan in progress is stopped so it does not fight the fit. Both pan methods clear
            // fit_active in turn, so at most one of the two runs at a time.
            pan_active = false;
            fit_active = true;
            animationTimer.Interval = cluster_db_grace;
            return true;
        }

        //========================================================================
        //
        // step_fit
        // Moves the map a little closer towards the fit set up by
        // fit_link_in_view. Works out how far along it is from how long has
        // passed, with a curve so it eases in and out instead of starting
        // and stopping dead, then places the map between the two by that
        // amount. The zoom level changes along the same curve.
        //
        // Inputs:
        //   none - it reads how long has passed from the clock.
        //
        // Returns: nothing - it redraws the map as it goes.
        //
        //========================================================================
        private void step_fit()
        {
            if (!map_base_size(out float _bw, out float _bh)) { fit_active = false; return; }

            double f = (DateTime.UtcNow - fit_start).TotalSeconds / fit_seconds;
            // fit_active is cleared on the same step that clamps f, so the last frame lands
            // exactly on the target.
            if (f >= 1) { f = 1; fit_active = false; }

            // ease-in-out: slow to start and slow to finish.
            double p;
            // For example, f = 0.25 gives p = 0.0625, f = 0.5 gives 0.5 from both halves, and f =
            // 0.75 gives 1 - 0.5³ / 2 = 0.9375. The two halves meet at 0.5, so the curve has no
            // jump.
            if (f < 0.5) { p = 4 * f * f * f; }
            else { p = 1 - Math.Pow(-2 * f + 2, 3) / 2; }

            // Zoom is eased geometrically, so scale changes at an even rate. From 1 to 4 at p =
            // 0.5 gives 4^0.5 = 2, not 2.5.
            zoomLevel = (float)(fit_zoom_from * Math.Pow(fit_zoom_to / (double)fit_zoom_from, p));
            double fx = fit_fx_from + (fit_fx_to - fit_fx_from) * p;
            double fy = fit_fy_from + (fit_fy_to - fit_fy_from) * p;

            // Keep the eased point in the middle of the free part of the map.
            RectangleF area = free_map_area();
            // The offset is chosen so that offset.X + fx * _bw * zoomLevel falls on the middle of
            // the free area. Because zoom and place are kept as fractions, each in-between frame
            // is recomputed at its own zoom. The cast to int drops any fraction of a pixel.
            offset.X = (int)(area.X + area.Width / 2f - fx * _bw * zoomLevel);
            offset.Y = (int)(area.Y + area.Height / 2f - fy * _bh * zoomLevel);

            NotOver();
            map.Invalidate();
        }

        //========================================================================
        //
        // pan_to_station
        // Turns the map so a station's place is in the middle of the free
        // part of the map. It looks their place up from the same list the
        // map draws its dots from, and does nothing if they are not there
        // any more, or have no locator at all.
        //
        // Inputs:
        //   callsign - who to turn towards, matched exactly as it is in the list.
        //
        // Returns: nothing - it sets the view off, and then redraws as it goes.
        //
        //========================================================================
        private void pan_to_station(string callsign)
        {
            if (map_image == null) { return; }

            // The fit is stopped before the lookup, so even a station that cannot be found ends a
            // running fit.
            fit_active = false; // A fit still easing into place gives way to the pan.

            if (all_data_arr == null) { return; }
            map_data d = null;
            foreach (map_data m in all_data_arr)
            {
                // The match is exact and case-sensitive, and the first entry with a non-empty
                // locator wins. A null locator is passed on and stopped by pan_to_locator's own
                // check.
                if (m.callsign != callsign) { continue; }
                if (m.locator == "") { continue; }
                d = m;
                break;
            }
            if (d == null) { return; }
            pan_to_locator(d.locator);
        }

        //========================================================================
        //
        // pan_to_locator
        // Turns the map so any locator's place is in the middle of the free
        // part of the map - the same way pan_to_station does for a station on
        // the list.
        //
        // Inputs:
        //   locator - Maidenhead locator, four or six characters.
        //
        // Returns: nothing - it sets the view off, and then redraws as it goes.
        //
        //========================================================================
        private void pan_to_locator(string locator)
        {
            if (map_image == null) { return; }
            if (string.IsNullOrEmpty(locator)) { return; }

            fit_active = false;

            // Height comes from the image's aspect, so the map is never stretched. For example, a
            // 2000 x 1000 image with a _w of 1200 gives 600 per unit of zoom.
            float aspect = (float)map_image.Width / (float)map_image.Height;
            float _w = map_base_width(aspect);
            float width_at_zoom = _w * zoomLevel;
            float height_at_zoom = _w / aspect * zoomLevel;

            // Where it is at the current zoom, relative to the map's offset.
            PointF sp = CalculateScreenPoint(locator, offset.X, width_at_zoom, height_at_zoom);
            // The place is kept relative to the map's top-left, so it stays valid once the offset
            // moves.
            float dx = sp.X - offset.X;
            float dy = sp.Y - offset.Y;

            // Aim for the middle of the part of the map left of the rail
            // and above the bottom strip.
            float target_x = rail_rect.X / 2f;
            float target_y = bottom_strip_top / 2f;

            // Take the copy of the world nearest the current view, and keep
            // the map covering the view from top to bottom.
            float ox = target_x - dx;
            float oy = target_y - dy;
            // For example, with offset.X 0, ox -2100 and a width of 2000, Round(1.05) = 1 moves ox
            // to -100.
            ox += width_at_zoom * (float)Math.Round((offset.X - ox) / width_at_zoom);
            Rectangle exact_view = map_view();
            // The second check is applied last. When the map is shorter than the view, its bottom
            // edge is therefore lined up with the view's bottom rather than its top. For example,
            // with a view from 0 to 800 and a map 600 tall, oy ends at 200.
            if (oy > exact_view.Top) { oy = exact_view.Top; }
            if (oy < exact_view.Bottom - height_at_zoom) { oy = exact_view.Bottom - height_at_zoom; }

            pan_from = offset;
            pan_to = new Point((int)ox, (int)oy);
            pan_start = DateTime.UtcNow;
            pan_active = true;
        }

        private void Form58_Resize(object sender, EventArgs e)
        {
            // Setting ClientSize raises Resize again, and this flag stops that from recursing. For
            // example, with a FormAspectRatio of 1.6, a width of 1280 gives a height of 800.
            if (_maintainAspectRatio)
                return;

            try
            {
                _maintainAspectRatio = true;
                int newHeight = (int)(ClientSize.Width / FormAspectRatio);
                if (newHeight != ClientSize.Height)
                {
                    ClientSize = new Size(ClientSize.Width, newHeight);
                }
            }
            finally
            {
                _maintainAspectRatio = false;
            }
        }

        private void combobox_map_selector_SelectedIndexChanged(object sender, EventArgs e)
        {
            string map_type = combobox_map_selector.SelectedItem.ToString();
            show_map_type(map_type);
            // Recording the choice here leaves end_map_type_preview nothing to put back.
            previewed_map_type = map_type;
            MyIni.Write("MapType", map_type,"OTHER");
        }

        //========================================================================
        //
        // show_map_type
        // Swaps the map for the one with that name. Called when the person
        // picks it for good, and again each time the highlight moves over a
        // different one whilst the list is still open - so they see how it
        // would look before deciding between them.
        //
        // Inputs:
        //   map_type - name of the map, as it is in the Map type list.
        //
        // Returns: nothing - it sets the map going, then redraws.
        //
        //========================================================================
        private void show_map_type(string map_type)
        {
            string picture_name = map_type;
            if (map_type == "Vector dark") { picture_name = "Flat"; }
            if (map_type == "Vector light") { picture_name = "Flat"; }

            Bitmap picture = map_picture(picture_name);
            // An unknown name keeps the previous image, but vector_style is still reset below.
            if (picture != null)
                map_image = picture;

            // Both vector maps use the Flat picture underneath, drawn in the
            // chosen style.
            vector_style = "";
            if (map_type == "Vector dark") { vector_style = "dark"; }
            if (map_type == "Vector light") { vector_style = "light"; }

            // A vector map needs its data loaded first.
            if (vector_style != "")
                start_vector_load(0);

            map.Invalidate();
        }


        //========================================================================
        //
        // map_picture
        // Gives the background image of the map with the given name, reading it
        // from the resources the first time it is asked for, and remembering it
        // after that.
        //
        // Inputs:
        //   name - which map, matched exactly as it is written in the Map type list.
        //
        // Returns: the map's image, or null if the name is not one of them.
        //
        //========================================================================
        private Bitmap map_picture(string name)
        {
            // Only known names are remembered, so an unknown name is looked up again each time and
            // gives null.
            if (map_pictures.TryGetValue(name, out Bitmap picture))
                return picture;

            picture = null;
            if (name == "Terrain") { picture = new Bitmap(Properties.Resources.worldmap_terrain); }
            if (name == "Flat") { picture = new Bitmap(Properties.Resources.worldmap_draw); }
            if (name == "Night") { picture = new Bitmap(Properties.Resources.worldmap_night); }

            if (picture != null)
                map_pictures[name] = picture;

            return picture;
        }


        //========================================================================
        //
        // chosen_map_type
        // The map type that is chosen for good - what the Map type list is on.
        // Not whichever one the highlight happens to be over for a moment.
        //
        // Inputs:
        //   none
        //
        // Returns: the map type's name, or an empty string if nothing is chosen.
        //
        //========================================================================
        private string chosen_map_type()
        {
            if (combobox_map_selector.SelectedItem == null) { return ""; }
            return combobox_map_selector.SelectedItem.ToString();
        }


        //========================================================================
        //
        // preview_map_type
        // Shows the map under the highlight, so the person sees how it would
        // look before settling on it. Does nothing if that is the map that is
        // already showing.
        //
        // Inputs:
        //   index - which item in combobox_map_selector is highlighted,
        //           or -1 if none.
        //
        // Returns: nothing - it swaps the map, then redraws.
        //
        //========================================================================
        private void preview_map_type(int index)
        {
            string name = "";
            // An index of -1 or one outside the list falls back to the chosen map, so moving the
            // highlight off the list shows that map again.
            if (index >= 0 && index < combobox_map_selector.Items.Count)
                name = combobox_map_selector.Items[index].ToString();
            if (name == "")
                name = chosen_map_type();

            if (name == "") { return; }
            // This keeps repeated highlight moves over one item from reloading the map, and from
            // reloading vector data each time.
            if (name == previewed_map_type) { return; } // Same thing already shown.

            previewed_map_type = name;
            show_map_type(name);
        }


        //========================================================================
        //
        // end_map_type_preview
        // The list has closed. Any map that was only shown by moving the
        // highlight is put back to the one that is actually chosen.
        //
        // Inputs:
        //   none
        //
        // Returns: nothing.
        //
        //========================================================================
        private void end_map_type_preview()
        {
            string chosen = chosen_map_type();
            if (chosen == "") { return; }

            // An empty previewed_map_type means nothing was previewed. One equal to chosen means
            // the chosen map is already showing.
            if (previewed_map_type != "" && previewed_map_type != chosen)
                show_map_type(chosen);
            previewed_map_type = "";
        }

        //========================================================================
        //
        // publish_map_place
        // Notes where the middle of this window is, and whether it is shown
        // on the dashboard, so gestures can be shown over it. Only a window
        // in dashboard mode that is visible and not minimised counts.
        //
        // Inputs:
        //   none
        //
        // Returns: nothing.
        //
        //========================================================================
        private void publish_map_place()
        {
            bool shown = dashboard_mode;
            if (!this.Visible) { shown = false; }
            if (this.WindowState == FormWindowState.Minimized) { shown = false; }

            // These are screen coordinates of the window's outer bounds.
            map_center_x = this.Left + this.Width / 2;
            map_center_y = this.Top + this.Height / 2;
            map_dashboard_shown = shown;

            // The shared reference is cleared only when this window holds it, so another window
            // that has taken over is not dropped.
            if (shown) { dashboard_map = this; }
            else if (dashboard_map == this) { dashboard_map = null; }
        }

        //========================================================================
        //
        // show_gesture
        // Asks the map shown on the dashboard to show confetti, on its own
        // thread.
        //
        // Inputs:
        //   type - which confetti to show.
        //
        // Returns: true - false if no map is shown on the dashboard, or it
        //          could not be reached.
        //
        //========================================================================
        public static bool show_gesture(ConfettiForm.ConfettiType type)
        {
            // The field is read once into a local, so it being cleared between the check and the
            // call does no harm.
            Form58 holder = dashboard_map;
            if (holder == null) { return false; }
            try
            {
                // The result is true once the request is queued, not once the confetti is shown. A
                // window whose handle is gone throws here and gives false.
                holder.BeginInvoke(new Action(() => { holder.show_gesture_here(type); }));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        //========================================================================
        //
        // ask_on_map
        // Puts a yes-or-no question up over the map shown on the dashboard,
        // and waits for the answer.
        //
        // Inputs:
        //   header  - the question's title.
        //   details - the question itself.
        //
        // Returns: the answer, or DialogResult.None if no map was there to ask.
        //
        //========================================================================
        public static DialogResult ask_on_map(string header, string details)
        {
            Form58 holder = dashboard_map;
            if (holder == null) { return DialogResult.None; }
            DialogResult answer = DialogResult.None;
            try
            {
                // Invoke blocks the calling thread until the question is answered. Called from
                // this window's own thread, it runs directly.
                holder.Invoke(new Action(() =>
                {
                    answer = MessageBox.Show(holder, details, header,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                }));
            }
            catch (Exception) { answer = DialogResult.None; }
            return answer;
        }

        //========================================================================
        //
        // show_gesture_here
        // Shows the confetti over this window - or over the map's chat block
        // when there is one at least 120 pixels tall, scaled to this
        // window's DPI.
        //
        // Inputs:
        //   type - which confetti to show.
        //
        // Returns: nothing.
        //
        //========================================================================
        private void show_gesture_here(ConfettiForm.ConfettiType type)
        {
            // 96 DPI is 100%. At 144 DPI the factor is 1.5, so the chat block must be at least 180
            // pixels tall.
            float dpi_factor = this.DeviceDpi / 96.0F;
            Rectangle area = this.Bounds;
            if (!chat_block.IsEmpty && chat_block.Height >= (int)(120f * dpi_factor))
            { area = map.RectangleToScreen(chat_block); }

            using (Form paper = new Form())
            {
                paper.StartPosition = FormStartPosition.Manual;
                paper.Bounds = area;
                ConfettiForm cf = new ConfettiForm(paper, type);
                cf.Show(this);
            }
        }

        //========================================================================
        //
        // shake_gesture
        // Asks the map shown on the dashboard to shake, on its own thread.
        //
        // Inputs:
        //   none
        //
        // Returns: true - false if nothing is around to shake.
        //
        //========================================================================
        public static bool shake_gesture()
        {
            Form58 holder = dashboard_map;
            if (holder == null) { return false; }
            try
            {
                holder.BeginInvoke(new Action(holder.start_shake));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void start_shake()
        {
            // Bring the window forward first.
            bool back = TopMost;
            // Switching TopMost on and straight back raises the window above the others without
            // leaving it pinned on top.
            TopMost = true;
            TopMost = back;
            Activate();

            // Each call pushes the end to one second from now. A call while a shake is already
            // running only moves the end and keeps the first shake_origin.
            shake_until = DateTime.UtcNow.AddSeconds(1);
            if (shake_timer != null) { return; } // Already shaking - just ride out the extra time asked for.
            shake_window = this.WindowState == FormWindowState.Normal; // Only a normal window is moved; otherwise the map drawing is offset.
            shake_origin = this.Location;

            shake_timer = new System.Windows.Forms.Timer();
            // At 20 ms a step, a one-second shake is about 50 moves.
            shake_timer.Interval = 20;
            shake_timer.Tick += shake_step;
            shake_timer.Start();
        }

        private void shake_step(object sender, EventArgs e)
        {
            // The timer is nulled before the window is put back. Form58_LocationChanged therefore
            // saves the restored original place, while it skips every shaken step in between.
            if (DateTime.UtcNow >= shake_until)
            {
                shake_timer.Stop();
                shake_timer.Dispose();
                shake_timer = null;

                if (shake_window)
                { this.Location = shake_origin; }
                shake_offset = Point.Empty;
                map.Invalidate();
                return;
            }

            // This is 10 pixels at 96 DPI and 15 at 144. Next's upper bound is exclusive, so the
            // +1 makes the range -10 to 10 inclusive.
            int amount = (int)(10 * this.DeviceDpi / 96.0F);
            int dx = shake_random.Next(-amount, amount + 1);
            int dy = shake_random.Next(-amount, amount + 1);

            if (shake_window)
            { this.Location = new Point(shake_origin.X + dx, shake_origin.Y + dy); }
            else
            {
                shake_offset = new Point(dx, dy);
                map.Invalidate();
            }
        }

        private void Form58_LocationChanged(object sender, EventArgs e)
        {
            // The shared place is updated even when the position is not saved below.
            publish_map_place();
            if (this.WindowState == FormWindowState.Minimized) { return; } // A minimised window's place is not worth keeping.
            if (this.shake_timer != null) { return; } // Every step of a shake moves this too - none of it is meant to be remembered.

            MyIni.Write("MapPositionX", this.Location.X.ToString(), "OTHER");
            MyIni.Write("MapPositionY", this.Location.Y.ToString(), "OTHER");
        }

        private void Form58_SizeChanged(object sender, EventArgs e)
        {
            publish_map_place();
            animationTimer.Enabled = this.WindowState != FormWindowState.Minimized; // This is also what paints the map, so leave it off whilst minimised.
            // A maximised size is not saved, so restoring from the file gives the normal size.
            if (this.WindowState != FormWindowState.Normal) { return; }

            MyIni.Write("MapSizeX", this.Size.Width.ToString(), "OTHER");
            MyIni.Write("MapSizeY", this.Size.Height.ToString(), "OTHER");
        }

        //========================================================================
        //
        // map_text - the map window's own wording
        // A lookup from the loaded language file for this form's own entries -
        // the ones named map_* - falling back to the English given if it is not
        // there, so a missing entry never leaves a blank on screen.
        // {{software_name}} is switched for the running software's name.
        //
        //========================================================================
        public static string map_text(string key, string english)
        {
            string text = "";
            if (ui_language_from_file)
            {
                // A failed lookup is treated the same as a missing entry.
                try { text = get_localization_text(null, "map_" + key); }
                catch (Exception) { text = ""; }
            }
            // This also covers an entry that is present but empty.
            if (text == "") { text = english; }
            // The English fallback gets the same replacement.
            text = text.Replace("{{software_name}}", software_name);

            // Language files may hold \r\n - keep plain \n.
            text = text.Replace("\r\n", "\n");
            return text;
        }

        //========================================================================
        //
        // map_text (software-dependent)
        // For the handful of map wordings that are different between
        // VarAC and SafecomLink.
        //
        //========================================================================
        public static string map_text(string key, string english_varac, string english_safecomlink)
        {
            string english = english_varac;
            // Only software_id 2 takes the second wording; every other value takes the first.
            if (software_id == 2) { english = english_safecomlink; }
            return map_text(key, english);
        }

        //========================================================================
        //
        // load_map_texts
        // Applies the loaded language file's wording to the map window's own
        // title, labels and checkboxes.
        //
        //========================================================================
        private void load_map_texts()
        {
            this.Text = map_text("form_title", "Map");

            label_loading.Text = map_text("label_loading", "Loading...");
            label_map_type.Text = map_text("label_map_type", "Map");
            label_map_timeframe.Text = map_text("label_map_timeframe", "Time");
            label_map_lines.Text = map_text("label_map_lines", "Lines");
            label_band.Text = map_text("label_band", "Band");
            label_instance.Text = map_text("label_instance", "Instance");
            label_locator_disclaimer.Text = map_text("label_locator_disclaimer", "Showing stations with a locator");

            checkbox_beacons.Text = map_text("checkbox_beacons", "Beacons");
            checkbox_broadcast.Text = map_text("checkbox_broadcast", "Broadcasts");
            checkbox_cq.Text = map_text("checkbox_cq", "CQs", "Call-outs");
            checkbox_qso.Text = map_text("checkbox_qso", "QSOs", "Links");
            checkbox_alerts.Text = map_text("checkbox_alerts", "Alerts");
            checkbox_emcomm.Text = map_text("checkbox_emcomm", "Emergency (EmComm)");

            checkbox_top.Text = map_text("checkbox_top", "Always on top");
            checkbox_callsigns.Text = map_text("checkbox_callsigns", "Show callsigns");
        }

        //========================================================================
        //
        // pick_item_text
        // The string used to draw one item of a combobox on this window. Items
        // of the map type, line style and band lists are shown translated;
        // the items themselves keep their English text.
        //
        //========================================================================
        private string pick_item_text(ComboBox combo, object item)
        {
            string text = combo.GetItemText(item);
            bool translated = false;
            if (combo == combobox_map_selector) { translated = true; }
            if (combo == combobox_map_lines) { translated = true; }
            if (combo == combobox_band) { translated = true; }
            if (!translated) { return text; }


            // The match is on the English item text. Any item not listed here is shown as it is.
            switch (text)
            {
                case "Terrain" : return map_text("legend_map_terrain", "Terrain");
                case "Flat" : return map_text("legend_map_flat", "Flat");
                case "Night" : return map_text("legend_map_night", "Night");
                case "Vector dark" : return map_text("legend_map_vector_dark", "Vector dark");
                case "Vector light" : return map_text("legend_map_vector_light", "Vector light");
                case "Animated" : return map_text("legend_lines_animated", "Animated");
                case "Static" : return map_text("legend_lines_static", "Static");
                case "Hidden" : return map_text("legend_lines_hidden", "Hidden");
                case "All" : return map_text("legend_band_all", "All");
                default : return text;
            }
        }


        private void Form58_Load(object sender, EventArgs e)
        {
            // SafecomLink has its own icon.
            if (software_id == 2) { this.Icon = global::VarAC.Properties.Resources.app_icon_SafecomLink; }

            // Remember the designer's title, then show the full title.
            map_title_text = this.Text;
            this.Text = base_title();

            // Starting locations now	
            int start_pos_x = start_screen_position_x;
            int start_pos_y = start_screen_position_y;

            if(MyIni.KeyExists("MapPositionX", "OTHER") == true)
            {
                try
                {
                    var map_pos_x = Convert.ToInt32(MyIni.Read("MapPositionX", "OTHER"));
                    var map_pos_y = Convert.ToInt32(MyIni.Read("MapPositionY", "OTHER"));

                    // The position is taken before the size is read, so a bad saved size still
                    // keeps a good saved position. Any failure is logged, and whatever was not yet
                    // applied keeps its default.
                    if(position_is_on_screen(map_pos_x, map_pos_y) == true)
                    {
                        start_pos_x = map_pos_x;
                        start_pos_y = map_pos_y;
                    }
                    if (MyIni.KeyExists("MapSizeX", "OTHER") == true)
                    {
                        Size = new Size(Convert.ToInt32(MyIni.Read("MapSizeX", "OTHER")), Convert.ToInt32(MyIni.Read("MapSizeY", "OTHER")));
                    }
                }
                catch(Exception ex)
                {
                    write_log("ERROR processing MapPosition/MapSize parameters in " + varac_ini_file + " file. Using default: " + ex.Message);
                }
            }

            Location = new Point(start_pos_x, start_pos_y);
            // These handlers are attached only after the saved place and size are applied, so
            // loading does not write them straight back to the file.
            this.LocationChanged += Form58_LocationChanged;
            this.SizeChanged += Form58_SizeChanged;


            // Always on top is applied once the window is shown.
            Shown += (s, a) => { TopMost = checkbox_top.Checked; };
            

            // FindStringExact gives -1 for an unknown or missing name, and Max turns that into the
            // first item.
            combobox_map_selector.SelectedIndex = Math.Max(0, combobox_map_selector.FindStringExact(MyIni.Read("MapType", "OTHER")));
            
            if (MyIni.Read("MapAlwaysOnTop", "OTHER") == "ON")
            {
                checkbox_top.Checked = true;
            }
            else
            {
                checkbox_top.Checked = false;
            }

            activity_min = MyIni.Read("MapTileActivity", "OTHER") == "MIN";
            chat_min = MyIni.Read("MapTileChat", "OTHER") == "MIN";
            bcast_min = MyIni.Read("MapTileBroadcasts", "OTHER") == "MIN";
            rail_chat_first = MyIni.Read("MapRailOrder", "OTHER") == "ChatFirst";
            legend_min = MyIni.Read("MapTileLegend", "OTHER") == "MIN";

            // The activity list's columns, or the default when nothing has
            // been saved yet.
            string cols_ini = activity_cols_default;
            if (MyIni.KeyExists("MapActivityColumns", "OTHER")) { cols_ini = MyIni.Read("MapActivityColumns", "OTHER"); }
            set_activity_cols(cols_ini);

            string time_ini = MyIni.Read("MapActivityTime", "OTHER");
            if (time_ini == "UTC") { activity_time_mode = "UTC"; }
            if (time_ini == "LOCAL") { activity_time_mode = "LOCAL"; }
            if (MyIni.Read("MapTileLogs", "OTHER") == "MIN") { logs_min = true; }
            else { logs_min = false; }
            if (MyIni.Read("MapRail", "OTHER") == "MIN") { rail_min = true; }
            else { rail_min = false; }
            if (MyIni.Read("MapChatPlace", "OTHER") == "BOTTOM") { chat_at_bottom = true; }
            else { chat_at_bottom = false; } // RIGHT, or anything not yet known.
            // TryParse writes 0 when the key is missing or not a number. The same applies to the
            // heights and rail width below.
            int.TryParse(MyIni.Read("MapChatStripHeight", "OTHER"), out chat_strip_h);

            rail_collapsed_since = DateTime.UtcNow; // Fold-up animations start from the remembered state, not from a change the user made.

            // Each rail section's folded/open state comes and goes the same way.
            for (int i = 0; i < section_ini_keys.Length; i++)
            {
                if (MyIni.Read(section_ini_keys[i], "OTHER") == "MIN")
                    section_min[i] = true;
                else
                    section_min[i] = false;
                section_open[i] = open_target(section_min[i]);
            }
            if (MyIni.Read("MapLiveLogs", "OTHER") == "ON") { checkbox_live_logs.Checked = true; }
            else { checkbox_live_logs.Checked = false; }
            // As with the other handlers here, it is attached after the saved value is set, so
            // restoring does not write the value back or act on it as a change.
            checkbox_live_logs.CheckedChanged += checkbox_live_logs_CheckedChanged;

            if (MyIni.Read("MapClockLocal", "OTHER") == "ON") { clock_local = true; }
            else { clock_local = false; }
            map_started = DateTime.UtcNow;

            // Newest first, no duplicates, as many as the picker's column count.
            string recent_ini = MyIni.Read("MapRecentEmoji", "OTHER");
            // Splitting an empty string gives a single empty item, which is skipped. Codes are
            // lower-cased before the duplicate check, so "A" and "a" count once.
            foreach (string recent_item in recent_ini.Split(','))
            {
                string recent_code = recent_item.Trim().ToLowerInvariant();
                if (recent_code == "") { continue; }
                if (emoji_recent.Contains(recent_code)) { continue; }
                // The count is checked before Add, so the list never holds more than
                // emoji_recent_max.
                if (emoji_recent.Count >= emoji_recent_max) { break; }
                emoji_recent.Add(recent_code);
            }

            // The Recent tab is only shown first when there is something in it.
            if (emoji_recent.Count > 0) { emoji_tab = 0; }
            else { emoji_tab = 1; }

            if (dashboard_hidden)
            { checkbox_show_dashboard.Checked = false; }
            else
            { checkbox_show_dashboard.Checked = true; }
            checkbox_show_dashboard.CheckedChanged += checkbox_show_dashboard_CheckedChanged;

            legend_open = open_target(legend_min);
            activity_open = open_target(activity_min);
            chat_open = open_target(chat_min);
            bcast_open = open_target(bcast_min);
            logs_open = open_target(logs_min);
            rail_open = open_target(rail_min);

            int.TryParse(MyIni.Read("MapRailWidth", "OTHER"), out rail_w);
            int.TryParse(MyIni.Read("MapBroadcastHeight", "OTHER"), out bcast_h);
            int.TryParse(MyIni.Read("MapActivityHeight", "OTHER"), out act_h_user);
            int.TryParse(MyIni.Read("MapLogsHeight", "OTHER"), out logs_h);
            // 100 is used when nothing valid is saved.
            if (!int.TryParse(MyIni.Read("MapTextSize", "OTHER"), out int zoom_saved)) { zoom_saved = 100; }
            zoom_pos = zoom_stop_of(zoom_saved);
            set_ui_zoom(zoom_saved);
            layout_rail();

            combobox_map_lines.SelectedIndex = Math.Max(0, combobox_map_lines.FindStringExact(MyIni.Read("MapLines", "OTHER")));
            combobox_map_lines.SelectedIndexChanged += (s, a) => { MyIni.Write("MapLines", combobox_map_lines.Text, "OTHER"); };

            // Defaults: beacons, alerts and EmComm on; CQs, broadcasts,
            // QSOs and callsigns off.
            bool beacons = MyIni.Read("MapBeacons", "OTHER") != "OFF";
            bool cq = MyIni.Read("MapCQ", "OTHER") == "ON";
            bool broadcast = MyIni.Read("MapBroadcast", "OTHER") == "ON";
            bool qso = MyIni.Read("MapQSO", "OTHER") == "ON";

            checkbox_beacons.Checked = beacons;
            checkbox_cq.Checked = cq;
            checkbox_broadcast.Checked = broadcast;
            checkbox_qso.Checked = qso;
            checkbox_alerts.Checked = MyIni.Read("MapAlerts", "OTHER") != "OFF";
            checkbox_emcomm.Checked = MyIni.Read("MapEmcomm", "OTHER") != "OFF";
            checkbox_callsigns.Checked = MyIni.Read("MapCallsigns", "OTHER") == "ON";

            checkbox_alerts.CheckedChanged += (s, a) => { MyIni.Write("MapAlerts", checkbox_alerts.Checked ? "ON" : "OFF", "OTHER"); };
            checkbox_emcomm.CheckedChanged += (s, a) => { MyIni.Write("MapEmcomm", checkbox_emcomm.Checked ? "ON" : "OFF", "OTHER"); };
            checkbox_callsigns.CheckedChanged += (s, a) => { MyIni.Write("MapCallsigns", checkbox_callsigns.Checked ? "ON" : "OFF", "OTHER"); };

            // On by default.
            if (MyIni.Read("MapInternetGateways", "OTHER") == "OFF") { checkbox_internet.Checked = false; }
            else { checkbox_internet.Checked = true; }
            checkbox_internet.CheckedChanged += checkbox_internet_CheckedChanged;

            // On by default.
            if (MyIni.Read("MapFillWindow", "OTHER") == "OFF") { checkbox_map_fill.Checked = false; }
            else { checkbox_map_fill.Checked = true; }
            checkbox_map_fill.CheckedChanged += checkbox_map_fill_CheckedChanged;

            // On by default for both - only turning one off is what hides it.
            if (MyIni.Read("MapVmailIn", "OTHER") == "OFF") { checkbox_vmail_in.Checked = false; }
            else { checkbox_vmail_in.Checked = true; }
            if (MyIni.Read("MapVmailOut", "OTHER") == "OFF") { checkbox_vmail_out.Checked = false; }
            else { checkbox_vmail_out.Checked = true; }
            checkbox_vmail_in.CheckedChanged += checkbox_vmail_CheckedChanged;
            checkbox_vmail_out.CheckedChanged += checkbox_vmail_CheckedChanged;

            layout_rail();

            // Remembered the same as every other checkbox here - off by default.
            if(MyIni.Read("MapEmcommOnly", "OTHER") == "ON")
            {
                checkbox_emcomm_only.Checked = true;
            }
            else
            {
                checkbox_emcomm_only.Checked = false;
            }
            checkbox_emcomm_only.CheckedChanged += checkbox_emcomm_only_CheckedChanged;

            CenterOnMe();

            // Create the list of hours
            combobox_map_hours.Items.Clear();
            // Values are in minutes: 60 per hour and 1440 per day.
            combobox_map_hours.Items.Add(new ComboBoxItem { Text = "15 Minutes", Value = 1 * 15 });
            combobox_map_hours.Items.Add(new ComboBoxItem { Text = "30 Minutes", Value = cluster_db_grace });
            combobox_map_hours.Items.Add(new ComboBoxItem { Text = "1 Hour", Value = 1 * 60 });
            combobox_map_hours.Items.Add(new ComboBoxItem { Text = "2 Hours", Value = 2 * 60 });
            combobox_map_hours.Items.Add(new ComboBoxItem { Text = "3 Hours", Value = 3 * 60 });
            combobox_map_hours.Items.Add(new ComboBoxItem { Text = "6 Hours", Value = 6 * 60 });
            combobox_map_hours.Items.Add(new ComboBoxItem { Text = "12 Hours", Value = 12 * 60 });
            combobox_map_hours.Items.Add(new ComboBoxItem { Text = "1 Day", Value = 1 * 1440 });
            combobox_map_hours.Items.Add(new ComboBoxItem { Text = "2 Days", Value = 2 * 1440 });
            combobox_map_hours.Items.Add(new ComboBoxItem { Text = "1 Week", Value = 7 * 1440 });
            combobox_map_hours.Items.Add(new ComboBoxItem { Text = "2 Weeks", Value = 14 * 1440 });
            combobox_map_hours.Items.Add(new ComboBoxItem { Text = "1 Month", Value = 30 * 1440 });
            combobox_map_hours.Items.Add(new ComboBoxItem { Text = "2 Month", Value = 60 * 1440 });
            combobox_map_hours.Items.Add(new ComboBoxItem { Text = "3 Month", Value = 90 * 1440 });
            // 365 * 720 = 262800 minutes, which is 182.5 days, half of the 1 Year value.
            combobox_map_hours.Items.Add(new ComboBoxItem { Text = "6 Month", Value = 365 * 720 });
            combobox_map_hours.Items.Add(new ComboBoxItem { Text = "1 Year", Value = 365 * 1440 });
            // The default is 1440, which is 1 Day. A saved value that matches no item leaves
            // nothing selected here.
            int saved = int.TryParse(MyIni.Read("MapHours", "OTHER"), out int _saved) ? _saved : 1 * 1440;
            foreach (ComboBoxItem i in combobox_map_hours.Items)
            { if (i.Value == saved) { combobox_map_hours.SelectedItem = i; break; } }
        }

        public void bring_to_front()
        {
            // Restores the window if it is minimised, then brings it forward,
            // on its own thread.
            try
            {
                this.BeginInvoke((Action)(() =>
                {
                    if (this.WindowState == FormWindowState.Minimized) { try { ShowWindow(this.Handle, 9); } catch (Exception) { this.WindowState = FormWindowState.Normal; } } // 9 = SW_RESTORE
                    Activate();
                }));
            }
            catch (Exception) { }
        }

        private void Form58_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A closing prompt is already showing - stay open.
            if (closing_shown() && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                return;
            }

            // When this map stands in for a hidden dashboard, closing it
            // asks to close the whole program. Cancel and leave this map
            // where it is, if that is what they say.
            if (e.CloseReason == CloseReason.UserClosing
                && dashboard_mode && dashboard_hidden)
            {
                VarAC main = get_dashboard();
                if (main != null)
                {
                    // Cancel is set before asking, so this window stays open whether the answer is
                    // yes or no. On yes, the main form's Exit does the closing.
                    e.Cancel = true;
                    if (!main.confirm_close_program(this))
                    {
                        return;
                    }
                    try
                    {
                        // The flag is set before the request is queued, and set back if the main
                        // form cannot be reached.
                        closing_started_here = true;                        main.BeginInvoke((Action)(() => { main.map_action("Exit"); }));
                        map.Invalidate(); // Redraws right away rather than waiting for the timer's next tick
                        return;
                    }
                    catch (Exception)
                    {
                        // The main form could not be reached - close this window after all.
                        closing_started_here = false;
                        // Falls through to the cleanup below.
                        e.Cancel = false;
                    }
                }
            }

            // The timer is stopped first so no further tick paints a window that is closing.
            animationTimer.Stop();
            bg?.Dispose();
            map_is_open = false;
            map_dashboard_shown = false;
            // This follows the same ownership rule as publish_map_place.
            if (dashboard_map == this) { dashboard_map = null; }
            if (shake_timer != null) // Stop a shake still running so it does not move a closing window.
            {
                shake_timer.Stop();
                shake_timer.Dispose();
                shake_timer = null;
            }
        }
    }
}
