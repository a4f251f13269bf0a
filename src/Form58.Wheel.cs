using System;
using System.Drawing;
using System.Windows.Forms;

namespace VarAC
{
    public partial class Form58 : Form
    {
        private wheel_to_map wheel_filter;

        /// <summary>
        /// The map can't take the focus, and on some systems (Mono's X11 driver among them) the
        /// wheel goes to the focused control, not the one under the pointer. This hands a wheel
        /// turn over the map (not over one of its text boxes) to the map itself.
        /// </summary>
        private class wheel_to_map : IMessageFilter
        {
            private const int WM_MOUSEWHEEL = 0x020A;
            private readonly Form58 owner;

            public wheel_to_map(Form58 owner)
            {
                this.owner = owner;
            }

            public bool PreFilterMessage(ref Message m)
            {
                if (m.Msg != WM_MOUSEWHEEL) return false;
                if (owner.IsDisposed || !owner.Visible || owner.map == null) return false;
                if (m.HWnd == owner.map.Handle) return false;
                // The wheel may be sent to a control of this window, or to a window that can't
                // use it (the hidden main window keeps the focus when the console opens).
                Control target = Control.FromHandle(m.HWnd);
                Form target_form = target == null ? null : target.FindForm();
                if (target_form != null && target_form != owner && target_form.Visible) return false;
                Point p = owner.map.PointToClient(Control.MousePosition);
                if (!owner.map.ClientRectangle.Contains(p)) return false;
                Control under = owner.map.GetChildAtPoint(p);
                if (under != null && under.Visible) return false;
                int delta = (short)(((long)m.WParam >> 16) & 0xFFFF);
                owner.map_MouseWheel(owner.map, new MouseEventArgs(MouseButtons.None, 0, p.X, p.Y, delta));
                return true;
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (wheel_filter == null)
            {
                wheel_filter = new wheel_to_map(this);
                Application.AddMessageFilter(wheel_filter);
            }
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (wheel_filter != null)
            {
                Application.RemoveMessageFilter(wheel_filter);
                wheel_filter = null;
            }
            base.OnHandleDestroyed(e);
        }
    }
}
