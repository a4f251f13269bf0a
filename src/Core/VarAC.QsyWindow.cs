using System;
using System.Threading;
using System.Windows.Forms;

namespace VarAC
{
    public partial class VarAC
    {
        /// <summary>
        /// The console's QSY commands during a link: "QSY freq|x|y" opens the QSY invitation
        /// window, "QSY down" / "QSY up" invite the linked station one slot below / above; false
        /// for any other command.
        /// </summary>
        bool map_action_qsy(string name, int x, int y)
        {
            switch (name)
            {
                case "QSY freq":
                    open_qsy_invitation(x, y);
                    return true;
                case "QSY down":
                    qsy_invite(convert_slot_to_freq(current_freq, "1"));
                    return true;
                case "QSY up":
                    qsy_invite(convert_slot_to_freq(current_freq, "11"));
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Opens the QSY invitation window (Form9_QSYF) at x,y on its own thread; when the user
        /// sends the invitation, the linked station is invited to the chosen frequency.
        /// </summary>
        public static void open_qsy_invitation(int x, int y)
        {
            Form open = find_open_form("Form9_QSYF");
            if (open != null)
            {
                focus_form(open);
                return;
            }
            long here = current_freq;
            Thread thread = new Thread(() =>
            {
                try
                {
                    qsy_invitation_form_is_open = true;
                    Form9_QSYF form = null;
                    if (run_window(() => form = new Form9_QSYF(here, 0, false, x - 300, y - 250), true) == DialogResult.Yes && form.selected_qsy_freq > 0)
                    {
                        qsy_invite(form.selected_qsy_freq);
                    }
                }
                catch (Exception ex)
                {
                    write_log("ERROR in the QSY invitation window: " + ex.Message + Environment.NewLine + ex.StackTrace);
                }
                finally
                {
                    qsy_invitation_form_is_open = false;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
        }
    }
}
