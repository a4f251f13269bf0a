/*
 * A WinForms button drawn as an ellipse that can blink between two background colors. Once
 * started, the timer advances an index through the color array each second and repaints. OnPaint
 * clips the control's region to the ellipse, then fills it, outlines it and centers the text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VarAC {
    public class RoundButton : Button {
        private Timer flashTimer;
        private int currentColorIndex = 0;
        private Color[] flashColors = new Color[] { Color.LightGray, Color.LightGreen };

        public RoundButton() {
            flashTimer = new Timer();
            // The interval is in milliseconds, so the color changes once per second.
            flashTimer.Interval = 1000;
            flashTimer.Tick += FlashTimer_Tick;
        }
        public void StartFlashing() {
            flashTimer.Start();
        }
        public void StopFlashing() {
            flashTimer.Stop();
            // The color index is not reset, so a later StartFlashing continues the cycle from
            // wherever it stopped.
            this.BackColor = Color.LightGray; // Reset to default color
            this.Invalidate();
        }

        private void FlashTimer_Tick(object sender, EventArgs e) {
            // With two colors the modulo gives 0→1→0, so ticks alternate, starting with
            // LightGreen.
            currentColorIndex = (currentColorIndex + 1) % flashColors.Length;
            this.BackColor = flashColors[currentColorIndex];
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e) {
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            path.AddEllipse(0, 0, ClientSize.Width, ClientSize.Height);
            // The region is rebuilt on every paint, so it follows resizes.
            this.Region = new Region(path); // Set the button region to the ellipse

            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            using (Brush brush = new SolidBrush(BackColor)) {
                e.Graphics.FillEllipse(brush, 0, 0, ClientSize.Width, ClientSize.Height);
            }
            using (Pen pen = new Pen(Color.Gray, 2)) {
                // Insetting by 1 and shrinking by 2 keeps the 2-pixel pen inside the clipped
                // ellipse.
                e.Graphics.DrawEllipse(pen, 1, 1, ClientSize.Width - 2, ClientSize.Height - 2);
            }
            StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            e.Graphics.DrawString(this.Text, this.Font, Brushes.Black, ClientRectangle, sf);
        }
    }
}
