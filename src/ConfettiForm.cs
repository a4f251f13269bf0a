using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VarAC
{
    /// <summary>
    /// A topmost, borderless window the size of the parent that animates 50 falling shapes and then
    /// closes itself. The constructor builds the particles and timers, OnShown starts the timers,
    /// and each animation tick moves every particle and queues a repaint that OnPaint draws.
    /// </summary>
    public class ConfettiForm : Form
    {
        private Timer animationTimer;
        private Timer closeTimer;
        /// <summary>
        /// Selects both the colour and size ranges in GenerateConfetti and the shape drawn in
        /// OnPaint.
        /// </summary>
        private ConfettiType confettiType;
        public float LifeProgress;
        private Random rand = new Random();
        /// <summary>
        /// Set in the constructor, not when the window is shown, so elapsed time also counts any
        /// delay before Show.
        /// </summary>
        private DateTime startTime;
        private List<Confetti> confettiList = new List<Confetti>();
        /// <summary>
        /// Elapsed time divided by this gives each particle's life progress, and reaching it closes
        /// the form in UpdateConfetti.
        /// </summary>
        private TimeSpan totalDuration = TimeSpan.FromSeconds(4.0);
        private TimeSpan fadeDuration = TimeSpan.FromSeconds(1.0);

        public ConfettiForm(Form parent, ConfettiType type)
        {
            confettiType = type;
            startTime = DateTime.Now;

            FormBorderStyle = FormBorderStyle.None;
            // Magenta is both the background and the transparency key, so the unpainted area is
            // see-through and only the drawn shapes show over whatever lies beneath.
            BackColor = Color.Magenta;
            TransparencyKey = Color.Magenta;
            TopMost = true;
            DoubleBuffered = true;
            ShowInTaskbar = false;

            this.Width = parent.Width;
            this.Height = parent.Height;
            // Width already equals parent.Width, so x reduces to parent.Left: with the parent at
            // Left 100 and 800 wide, x is 100 + (800 - 800) = 100. y likewise becomes parent.Top.
            int x = parent.Left + (parent.Width - Width);
            int y = parent.Top + (parent.Height - Height);
            // Manual placement is needed for the Location below to be honoured instead of the
            // default placement.
            StartPosition = FormStartPosition.Manual;
            Location = new Point(x, y);

            // Must run after Width is set, because starting x positions are drawn from 0 up to
            // Width.
            GenerateConfetti();

            animationTimer = new Timer();
            // A Windows Forms timer ticks on the UI thread, so moving particles and painting never
            // overlap. 10 ms is the requested interval, and real ticks may come less often.
            animationTimer.Interval = 10;
            animationTimer.Tick += ((s, e) => 
            {
                UpdateConfetti();
                Invalidate();
            });

            closeTimer = new Timer();
            // Counts 5000 ms from OnShown, then stops both timers and closes the form if it is
            // still open.
            closeTimer.Interval = 5000;
            closeTimer.Tick += ((s, e) => 
            {
                animationTimer.Stop();
                closeTimer.Stop();
                Close();
            });
            // A closed window's timer would tick on in the console's loop.
            FormClosed += (s, e) => { animationTimer.Stop(); closeTimer.Stop(); };
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Starting the timers here means movement begins only once the window is on screen.
            animationTimer.Start();
            closeTimer.Start();
        }

        private void GenerateConfetti()
        {
            confettiList.Clear();
            // The count is fixed at 50 particles for every type.
            for (int i = 0; i < 50; i++)
            {
                Color color;
                float size;
                if (confettiType == ConfettiType.Hearts)
                {
                    // Hearts get red 200–255, green 0–99 and blue 100–254, with sizes 20–39,
                    // because the upper bound of Next is exclusive.
                    int red = 200 + rand.Next(56);
                    int green = rand.Next(100);
                    int blue = 100 + rand.Next(155);
                    color = Color.FromArgb(red, green, blue);
                    size = (float)rand.Next(20, 40);
                }
                else if (confettiType == ConfettiType.Confetti)
                {
                    // Any RGB colour, with small sizes from 5 to 14.
                    color = Color.FromArgb(rand.Next(256), rand.Next(256), rand.Next(256));
                    size = (float)rand.Next(5, 15);
                }
                else if (confettiType == ConfettiType.Smiley)
                {
                    // High red and green with little blue gives yellow tones.
                    int red = 200 + rand.Next(56);
                    int green = 200 + rand.Next(56);
                    int blue = rand.Next(50);
                    color = Color.FromArgb(red, green, blue);
                    size = (float)rand.Next(20, 40);
                }
                else if (confettiType == ConfettiType.Birthday)
                {
                    // Uses the same colour and size ranges as Hearts.
                    int red = 200 + rand.Next(56);
                    int green = rand.Next(100);
                    int blue = 100 + rand.Next(155);
                    color = Color.FromArgb(red, green, blue);
                    size = (float)rand.Next(20, 40);
                }
                else
                {
                    // Values outside the four named types get confetti-style particles, but
                    // OnPaint draws no shape for them.
                    color = Color.FromArgb(rand.Next(256), rand.Next(256), rand.Next(256));
                    size = (float)rand.Next(5, 15);
                }
                // Particles start above the top edge, at y from -200 to -21, so they fall into
                // view at staggered times. Speed lies in [1, 3) and Angle in [0, 2π).
                confettiList.Add(new Confetti
                {
                    Position = new PointF(rand.Next(0, Width), rand.Next(-200, -20)),
                    Speed = (float)(rand.NextDouble() * 2.0 + 1.0),
                    Color = color,
                    Size = size,
                    Angle = (float)(rand.NextDouble() * 2.0 * 3.141592653589793)
                });
            }
        }

        private void UpdateConfetti()
        {
            TimeSpan elapsed = DateTime.Now - startTime;
            foreach (Confetti confetti in confettiList)
            {
                // Angle never changes, so sin(Angle) * 1.5 is a constant sideways drift per tick,
                // and y grows by Speed * 1.5. For example, Angle π/2 and Speed 2 move a particle
                // +1.5 px right and +3 px down each tick.
                confetti.Position = new PointF(
                    confetti.Position.X + (float)Math.Sin((double)confetti.Angle) * 1.5f,
                    confetti.Position.Y + confetti.Speed * 1.5f
                );
                // All particles share the same progress: 3 s elapsed out of 4 s gives 0.75.
                float lifeProg = (float)(elapsed.TotalMilliseconds / totalDuration.TotalMilliseconds);
                // Clamping at 1 keeps the fade factor in OnPaint from pushing alpha below zero.
                confetti.LifeProgress = Math.Min(1f, lifeProg);
            }
            // Elapsed time runs from construction, so this 4 s close usually happens before
            // closeTimer's 5 s from Shown.
            if (elapsed >= totalDuration)
            {
                Close();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            foreach (var confetti in confettiList)
            {
                float alpha = 1f;
                // In the last quarter of life, alpha falls linearly from 1 to 0, and it only
                // shrinks the shape; the colour stays opaque. For example, progress 0.9 gives a
                // fade of 0.6 and alpha 0.4, so a size-30 particle draws at 12.
                if (confetti.LifeProgress > 0.75f)
                {
                    float fadeFactor = (confetti.LifeProgress - 0.75f) / 0.25f;
                    alpha = 1f - fadeFactor;
                }
                float size = confetti.Size * alpha;
                // A new brush is created for each particle on every paint and is disposed by the
                // using block.
                using (Brush brush = new SolidBrush(confetti.Color))
                {
                    if (confettiType == ConfettiType.Confetti)
                    {
                        DrawConfetti(e.Graphics, brush, confetti.Position, size);
                    }
                    else if (confettiType == ConfettiType.Hearts)
                    {
                        DrawHeart(e.Graphics, brush, confetti.Position, size);
                    }
                    else if (confettiType == ConfettiType.Smiley)
                    {
                        DrawSmiley(e.Graphics, brush, confetti.Position, size);
                    }
                    else if (confettiType == ConfettiType.Birthday)
                    {
                        DrawBirthday(e.Graphics, brush, confetti.Position, size);
                    }
                }
            }
        }

        private void DrawConfetti(Graphics g, Brush brush, PointF pos, float size)
        {
            // pos is the top-left corner of the bounding box, not its centre.
            g.FillEllipse(brush, pos.X, pos.Y, size, size);
        }

        private void DrawHeart(Graphics g, Brush brush, PointF pos, float size)
        {
            float width = size;
            float height = size;
            var path = new System.Drawing.Drawing2D.GraphicsPath();
            // Four curves start at the top-centre notch at 30% height, sweep round the left lobe
            // down to the bottom tip, and come back up the right side. They are filled as one
            // shape.
            path.AddBezier(pos.X + width * 0.5f, pos.Y + height * 0.3f, pos.X + width * 0.5f, pos.Y, pos.X, pos.Y, pos.X, pos.Y + height * 0.3f);
            path.AddBezier(pos.X, pos.Y + height * 0.3f, pos.X, pos.Y + height * 0.6f, pos.X + width * 0.5f, pos.Y + height * 0.9f, pos.X + width * 0.5f, pos.Y + height);
            path.AddBezier(pos.X + width * 0.5f, pos.Y + height, pos.X + width * 0.5f, pos.Y + height * 0.9f, pos.X + width, pos.Y + height * 0.6f, pos.X + width, pos.Y + height * 0.3f);
            path.AddBezier(pos.X + width, pos.Y + height * 0.3f, pos.X + width, pos.Y, pos.X + width * 0.5f, pos.Y, pos.X + width * 0.5f, pos.Y + height * 0.3f);
            g.FillPath(brush, path);
        }

        private void DrawSmiley(Graphics g, Brush brush, PointF pos, float size)
        {
            float width = size;
            float height = size;
            g.FillEllipse(brush, pos.X, pos.Y, width, height);
            // The eyes have a diameter of 10% of the size, sit at 25% and 75% across and 20% down,
            // and are always black whatever the particle's colour.
            float eyeSize = width * 0.1f;
            float eyeY = height * 0.2f;
            g.FillEllipse(Brushes.Black, pos.X + width * 0.25f - eyeSize / 2, pos.Y + eyeY, eyeSize, eyeSize);
            g.FillEllipse(Brushes.Black, pos.X + width * 0.75f - eyeSize / 2, pos.Y + eyeY, eyeSize, eyeSize);
            float mouthWidth = width * 0.6f;
            float mouthHeight = height * 0.3f;
            var path = new System.Drawing.Drawing2D.GraphicsPath();
            // With y pointing downward, an arc from 0° sweeping 180° traces the lower half of the
            // ellipse. This draws a smile that starts 20% across and 50% down.
            path.AddArc(pos.X + width * 0.2f, pos.Y + height * 0.5f, mouthWidth, mouthHeight, 0f, 180f);
            g.FillPath(Brushes.Black, path);
        }

        private void DrawBirthday(Graphics g, Brush brush, PointF pos, float size)
        {
            // The cake is 1.3 times wider than it is tall, with a brown base on the lower 70% and
            // frosting on the top 30%. The particle's own brush is not used.
            float cakeWidth = size * 1.3f;
            float cakeHeight = size;
            Brush baseBrush = Brushes.SaddleBrown;
            g.FillRectangle(baseBrush, pos.X, pos.Y + cakeHeight * 0.3f, cakeWidth, cakeHeight * 0.7f);
            Brush frostingBrush = Brushes.Peru;
            g.FillRectangle(frostingBrush, pos.X, pos.Y, cakeWidth, cakeHeight * 0.3f);
            int candleCount = 2;
            float candleWidth = cakeWidth * 0.05f;
            float candleHeight = cakeHeight * 0.15f;
            // With 2 candles the spacing is a third of the width, which puts the candle centres at
            // 1/3 and 2/3 across.
            float spacing = cakeWidth / (candleCount + 1);
            Brush candleBrush = Brushes.Yellow;
            for (int i = 0; i < candleCount; i++)
            {
                float candleX = pos.X + (i + 1) * spacing - candleWidth / 2;
                // Candles stand above pos.Y, so they extend above the particle's position.
                g.FillRectangle(candleBrush, candleX, pos.Y - candleHeight, candleWidth, candleHeight);
                Brush flameBrush = Brushes.Orange;
                // The flame offsets are fixed at 10 and 20 px, not scaled with size. They form a
                // triangle whose point is 10 px above the candle top and whose base is 20 px above
                // it.
                var tip = new PointF(candleX + candleWidth / 2, pos.Y - candleHeight - 10f);
                var left = new PointF(candleX + candleWidth / 4, pos.Y - candleHeight - 20f);
                var right = new PointF(candleX + 3 * candleWidth / 4, pos.Y - candleHeight - 20f);
                g.FillPolygon(flameBrush, new PointF[3] { tip, left, right });
            }
        }

        public enum ConfettiType
        {
            Confetti,
            Hearts,
            Smiley,
            Birthday
        }

        /// <summary>
        /// Per-particle state that UpdateConfetti changes in place on each tick.
        /// </summary>
        private class Confetti
        {
            public PointF Position;
            public float Speed;
            public Color Color;
            public float Size;
            public float Angle;
            /// <summary>
            /// Written on every tick with the same shared value for all particles, and read by
            /// OnPaint to fade them.
            /// </summary>
            public float LifeProgress;
        }
    }
}
