using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace VarAC
{
    public partial class Form58 : System.Windows.Forms.Form
    {
        /// <summary>When each cluster instance was last seen, and what it runs, from the last read.</summary>
        private Dictionary<int, DateTime> cluster_last_seen = new Dictionary<int, DateTime>();
        private Dictionary<int, string> cluster_mode = new Dictionary<int, string>();

        /// <summary>True once at least one read of the cluster has come back, good or not.</summary>
        private bool cluster_read_done;

        /// <summary>The cluster pill shows in console mode while this station is part of a cluster.</summary>
        private bool cluster_pill_shown()
        {
            if (!dashboard_mode) return false;
            return VarAC.varac_cluster_enabled;
        }

        /// <summary>
        /// Reads the cluster's instances in the background: every 10 seconds, every 2 while the
        /// panel is open. Instances that drop off while the map is open are remembered for the
        /// pill's tooltip.
        /// </summary>
        private void cluster_tick()
        {
            if (!cluster_pill_shown()) return;
            if (cluster_read_running) return;
            double every = cluster_shown ? 2 : 10;
            if ((DateTime.UtcNow - cluster_read_started).TotalSeconds < every) return;
            cluster_read_started = DateTime.UtcNow;
            cluster_read_running = true;
            Task.Run(() =>
            {
                List<VarAC.map_instance> read = null;
                try
                {
                    read = VarAC.map_get_instances(instance_list_days);
                }
                catch (Exception ex)
                {
                    VarAC.write_log("Map: unable to read the cluster: " + ex.Message);
                    read = null;
                }
                try
                {
                    BeginInvoke(new Action(() => cluster_read_arrived(read)));
                }
                catch (Exception)
                {
                    cluster_read_running = false;
                }
            });
        }

        /// <summary>Takes a cluster read in: the roster, who is online, and who went offline.</summary>
        private void cluster_read_arrived(List<VarAC.map_instance> read)
        {
            cluster_read_running = false;
            cluster_read_done = true;
            if (read == null) return;
            cluster_read_ok_time = DateTime.UtcNow;
            List<VarAC.cluster_view_instance> now = new List<VarAC.cluster_view_instance>();
            Dictionary<int, DateTime> seen = new Dictionary<int, DateTime>();
            Dictionary<int, string> modes = new Dictionary<int, string>();
            foreach (VarAC.map_instance m in read.OrderBy(x => x.id))
            {
                if (seen.ContainsKey(m.id)) continue;
                VarAC.cluster_view_instance v = new VarAC.cluster_view_instance();
                v.id = m.id;
                v.name = string.IsNullOrEmpty(m.name) ? m.id.ToString() : m.name;
                v.frequency = m.frequency;
                v.gps_nmea = "";
                now.Add(v);
                seen[m.id] = m.last_seen;
                modes[m.id] = m.mode ?? "";
            }
            // This instance is always on the roster, read or not.
            int me = VarAC.varac_cluster_instance_number;
            if (!seen.ContainsKey(me))
            {
                VarAC.cluster_view_instance v = new VarAC.cluster_view_instance();
                v.id = me;
                v.name = VarAC.varac_cluster_instance_name != "" ? VarAC.varac_cluster_instance_name : me.ToString();
                v.gps_nmea = "";
                now.Insert(0, v);
                seen[me] = DateTime.UtcNow;
                modes[me] = VarAC.main_modem_type;
            }
            cluster_last_seen = seen;
            cluster_mode = modes;
            cluster_view_now = now;
            HashSet<int> online = new HashSet<int>();
            foreach (VarAC.cluster_view_instance v in now) if (cluster_online(v)) online.Add(v.id);
            foreach (int id in cluster_seen_online)
            {
                if (!online.Contains(id) && !cluster_went_offline.Contains(id)) cluster_went_offline.Add(id);
            }
            foreach (int id in online) cluster_went_offline.Remove(id);
            cluster_seen_online = online;
            map.Invalidate(status_rect);
            if (cluster_shown) map.Invalidate(cluster_rect);
        }

        /// <summary>An instance counts as online when it is this one or was seen within the keep-alive grace.</summary>
        private bool cluster_online(VarAC.cluster_view_instance ins)
        {
            if (ins == null) return false;
            if (ins.id == VarAC.varac_cluster_instance_number) return true;
            DateTime last;
            if (!cluster_last_seen.TryGetValue(ins.id, out last)) return false;
            double grace = VarAC.varac_cluster_instance_is_busy_keepalive_grace;
            if (grace <= 0) grace = 60;
            return (DateTime.UtcNow - last).TotalSeconds <= grace;
        }

        private int cluster_online_count()
        {
            int n = 0;
            foreach (VarAC.cluster_view_instance v in cluster_view_now) if (cluster_online(v)) n++;
            return n;
        }

        /// <summary>True when the cluster's shared database hasn't answered for longer than the grace.</summary>
        private bool cluster_db_down()
        {
            if (!cluster_pill_shown()) return false;
            if (!cluster_read_done) return false;
            DateTime since = cluster_read_ok_time;
            if (since < map_started) since = map_started;
            return (DateTime.UtcNow - since).TotalSeconds > cluster_db_grace;
        }

        /// <summary>An instance's name by its number, "#n" when it isn't on the roster.</summary>
        private string cluster_name(int id)
        {
            foreach (VarAC.cluster_view_instance v in cluster_view_now) if (v.id == id) return v.name;
            VarAC.map_instance m = cluster_instance(id);
            if (m != null && !string.IsNullOrEmpty(m.name)) return m.name;
            return "#" + id.ToString();
        }

        /// <summary>An instance's name with its number, unless the name is the number.</summary>
        private string cluster_name_with_id(VarAC.cluster_view_instance ins)
        {
            if (ins.name == ins.id.ToString()) return "#" + ins.id.ToString();
            return ins.name + " (#" + ins.id.ToString() + ")";
        }

        /// <summary>How long ago a moment was, short: "12 s", "5 min", "3 h", "2 d".</summary>
        private string cluster_ago(DateTime when)
        {
            if (when == DateTime.MinValue) return "—";
            DateTime utc = when.Kind == DateTimeKind.Local ? when.ToUniversalTime() : when;
            TimeSpan t = DateTime.UtcNow - utc;
            if (t.Ticks < 0) t = TimeSpan.Zero;
            if (t.TotalSeconds < 60) return ((int)t.TotalSeconds).ToString() + " s";
            if (t.TotalMinutes < 60) return ((int)t.TotalMinutes).ToString() + " min";
            if (t.TotalHours < 48) return ((int)t.TotalHours).ToString() + " h";
            return ((int)t.TotalDays).ToString() + " d";
        }

        /// <summary>What an instance is doing, in words: on the air, running (on what), or offline since when.</summary>
        private string cluster_activity(VarAC.cluster_view_instance ins)
        {
            if (!cluster_online(ins))
            {
                DateTime last;
                if (cluster_last_seen.TryGetValue(ins.id, out last) && last > DateTime.MinValue)
                    return map_text("cluster_offline_since", "Offline · last seen {{ago}} ago").Replace("{{ago}}", cluster_ago(last));
                return map_text("cluster_offline", "Offline");
            }
            bool busy = false;
            if (ins.id == VarAC.varac_cluster_instance_number) busy = VarAC.ptt_is_on;
            else if (VarAC.varac_cluster_busy_instances != "")
            {
                foreach (string part in VarAC.varac_cluster_busy_instances.Split(',', ' ', ';'))
                {
                    if (part.Trim() == ins.id.ToString() || (part.Trim() != "" && part.Trim() == ins.name)) busy = true;
                }
            }
            string s = busy ? map_text("cluster_on_air", "On the air") : map_text("cluster_running", "Running");
            string mode;
            if (ins.id == VarAC.varac_cluster_instance_number) mode = VarAC.main_modem_type;
            else if (!cluster_mode.TryGetValue(ins.id, out mode)) mode = "";
            if (!string.IsNullOrEmpty(mode)) s += " · " + mode;
            return s;
        }

        /// <summary>The colour of an instance's dot and activity line: red on the air, green running, grey offline.</summary>
        private Color cluster_color(VarAC.cluster_view_instance ins)
        {
            if (!cluster_online(ins)) return Color.FromArgb(150, 150, 150);
            string act = cluster_activity(ins);
            if (act.StartsWith(map_text("cluster_on_air", "On the air"))) return Color.FromArgb(235, 95, 95);
            return service_green;
        }

        /// <summary>An instance's dot: filled in its colour when online, a hollow ring when not.</summary>
        private void draw_cluster_dot(Graphics g, float cx, float cy, float d, VarAC.cluster_view_instance ins, float k)
        {
            Color c = cluster_color(ins);
            RectangleF r = new RectangleF(cx - d / 2f, cy - d / 2f, d, d);
            if (cluster_online(ins))
            {
                using (Brush b = new SolidBrush(c)) g.FillEllipse(b, r);
                return;
            }
            float pw = 1.3f * k;
            using (Pen p = new Pen(c, pw)) g.DrawEllipse(p, r.X + pw / 2f, r.Y + pw / 2f, d - pw, d - pw);
        }

        /// <summary>
        /// What the cluster pill says: its name, how many other instances are online, and their
        /// names when only a few are.
        /// </summary>
        private void cluster_pill_parts(out string text, out int online, out string names_text)
        {
            text = map_text("pill_cluster", "Cluster");
            if (cluster_db_down()) text = map_text("pill_cluster_db_down", "Cluster · no database");
            online = 0;
            List<string> names = new List<string>();
            foreach (VarAC.cluster_view_instance v in cluster_view_now)
            {
                if (v.id == VarAC.varac_cluster_instance_number) continue;
                if (!cluster_online(v)) continue;
                online++;
                names.Add(v.name);
            }
            if (online > cluster_pill_max_dots) online = cluster_pill_max_dots;
            names_text = "";
            if (names.Count > 0 && names.Count <= 2) names_text = string.Join(", ", names);
        }

        /// <summary>
        /// The cluster pill in the status strip: a dot for the cluster's own state (amber while
        /// its database is down), its name, and one small dot for each other instance online.
        /// Returns where the next pill ends.
        /// </summary>
        private float draw_cluster_pill(Graphics g, Font f, float right, float y, float h, float k, bool compact)
        {
            cluster_pill_rect = Rectangle.Empty;
            if (!cluster_pill_shown()) return right;
            float w = cluster_pill_width(g, f, k, compact);
            RectangleF r = new RectangleF(right - w, y, w, h);
            action_buttons["Cluster"] = Rectangle.Round(r);
            cluster_pill_rect = Rectangle.Round(r);
            bool down = cluster_db_down();
            Color ink = draw_pill_back(g, ref r, "Cluster", cluster_shown, down, h);
            float dot = 12f * k;
            float cy = r.Y + h / 2f;
            float x = r.X + 10f * k;
            Color dot_c = service_green;
            if (!cluster_read_done) dot_c = Color.FromArgb(150, 150, 150);
            if (down) dot_c = Color.FromArgb(120, 60, 0);
            // The cluster's mark: a dot inside a ring.
            using (Pen ring = new Pen(dot_c, 1.4f * k)) g.DrawEllipse(ring, x + 0.7f * k, cy - dot / 2f + 0.7f * k, dot - 1.4f * k, dot - 1.4f * k);
            using (Brush db = new SolidBrush(dot_c)) g.FillEllipse(db, x + dot * 0.3f, cy - dot * 0.2f, dot * 0.4f, dot * 0.4f);
            if (compact) return r.X - 6f * k;
            string text; int online; string names_text;
            cluster_pill_parts(out text, out online, out names_text);
            x += dot + 5f * k;
            SizeF ts = g.MeasureString(text, f);
            using (Brush ib = new SolidBrush(ink))
            {
                g.DrawString(text, f, ib, x, r.Y + (h - ts.Height) / 2f + 1f);
                x += ts.Width + 2f * k;
                if (online > 0)
                {
                    float avatar = 8f * k;
                    int drawn = 0;
                    foreach (VarAC.cluster_view_instance v in cluster_view_now)
                    {
                        if (drawn >= online) break;
                        if (v.id == VarAC.varac_cluster_instance_number || !cluster_online(v)) continue;
                        using (Brush vb = new SolidBrush(cluster_color(v))) g.FillEllipse(vb, x, cy - avatar / 2f, avatar, avatar);
                        x += avatar + 4f * k;
                        drawn++;
                    }
                    if (names_text != "")
                    {
                        SizeF ns = g.MeasureString(names_text, f);
                        g.DrawString(names_text, f, ib, x, r.Y + (h - ns.Height) / 2f + 1f);
                    }
                }
            }
            return r.X - 6f * k;
        }
    }
}
