using System;
using System.Threading;
using System.Windows.Forms;

namespace VarAC
{
    public partial class VarAC
    {
        /// <summary>
        /// An entry of a drop-down list: the text shown and the value it stands for.
        /// </summary>
        public class ComboboxItem
        {
            public string Text;
            public string Value;

            public override string ToString()
            {
                return Text;
            }
        }

        /// <summary>
        /// Opens the broadcast window (Form23) on its own thread, addressed to to ("" for all
        /// stations) via the digipeaters via, centred on x, y (the main screen's centre when
        /// they are not given).
        /// </summary>
        public static void open_broadcast(string to, string via, int x = default, int y = default)
        {
            try
            {
                if (x == 0 && y == 0)
                {
                    System.Drawing.Point center = main_screen_center();
                    x = center.X;
                    y = center.Y;
                }
                Thread broadcast_thread = new Thread(() =>
                {
                    Form23 broadcast = new Form23(to, via, x - 240, y - 130);
                    broadcast.TopMost = true;
                    Application.Run(broadcast);
                });
                broadcast_thread.SetApartmentState(ApartmentState.STA);
                broadcast_thread.Name = "Broadcast Form";
                broadcast_thread.Start();
            }
            catch (Exception ex)
            {
                write_log("Error: unable to open the broadcast window: " + ex.Message);
            }
        }
    }
}
