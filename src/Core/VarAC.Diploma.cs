namespace VarAC
{
    public partial class VarAC
    {
        /// <summary>
        /// A station's diploma window (form54) is open.
        /// </summary>
        public static bool callsign_diploma_is_open;
        /// <summary>
        /// The modem upgrade notice (Form56) is open.
        /// </summary>
        public static bool modem_upgrade_notice_is_open;

        /// <summary>
        /// Shows the academy diploma of callsign (stars: its badge_stars) centred on
        /// center_x, center_y; an open diploma window is brought to the front instead.
        /// </summary>
        public void open_callsign_diploma(string callsign, string stars, int center_x, int center_y)
        {
            callsign_diploma_is_open = true;
            open_window("Form54", () => new Form54(center_x - 330, center_y - 222, callsign, stars));
        }
    }
}
