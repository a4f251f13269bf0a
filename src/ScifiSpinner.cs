using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

/// <summary>
/// Ring spinner of three arcs turning at different speeds.
/// </summary>
public class ScifiSpinner : Control
{
    /// <summary>
    /// Angles are in degrees, measured clockwise as GDI+ draws them, and start 120 apart so the
    /// three arcs begin evenly spread.
    /// </summary>
    private float a1, a2 = 120, a3 = 240;                // arc start angles
    /// <summary>
    /// Keep within 0 to 1: each alpha is a base value times this, and Color.FromArgb throws once
    /// the product leaves 0..255.
    /// </summary>
    public float ArcOpacity = 1f;                        // fraction of arc alpha to draw

    public ScifiSpinner()
    {
        DoubleBuffered = true;
        SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        Size = new Size(36, 36);
    }
    /// <summary>Advances the arc angles by a multiple of rpm and repaints.</summary>
    public void Advance(int rpm)
    {
        // Different multipliers and a reversed middle ring keep the arcs from lining up; rpm 2
        // moves them +6, -4 and +10 degrees.
        a1 += 3 * rpm;
        a2 -= 2 * rpm;
        a3 += 5 * rpm;
        Invalidate();
    }
    /// <summary>Clip the control to the outer ring band plus the hub so the center between them is click-through.</summary>
    private void UpdateRegion()
    {
        if (Width <= 0 || Height <= 0) return;
        // The default alternate fill mode makes the nested ellipses solid, hole, solid: on 60x60
        // the band runs from radius 30 to 14, and the hub is 4.
        GraphicsPath g = new GraphicsPath();
        int cx = Width / 2, cy = Height / 2;
        int outerR = Math.Min(cx, cy);
        int innerR = Math.Max(2, outerR - 16);
        g.AddEllipse(cx - outerR, cy - outerR, outerR * 2, outerR * 2);    // outer ring
        g.AddEllipse(cx - innerR, cy - innerR, innerR * 2, innerR * 2);    // donut hole inside the ring band
        g.AddEllipse(cx - 4, cy - 4, 8, 8);                                // hub
        Region old = Region;
        Region = new Region(g);
        if (old != null) old.Dispose();                   // GDI handles are scarce — don't leak the old one
    }
    protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); UpdateRegion(); }
    protected override void OnResize(EventArgs e) { base.OnResize(e); UpdateRegion(); }
    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
        int cx = Width / 2, cy = Height / 2;
        // Inset by 2 so the 2px pen stays inside the clip; on 36x36 the rings sit at radii 16, 10
        // and 4.
        int r = Math.Min(cx, cy) - 2;
        int r2 = r - 6;
        int r3 = r - 12;
        using (Pen p = new Pen(Color.FromArgb((int)(210 * ArcOpacity), 0, 229, 255), 2.0f))
        using (Pen p2 = new Pen(Color.FromArgb((int)(130 * ArcOpacity), 0, 229, 255), 2.0f))
        using (Pen p3 = new Pen(Color.FromArgb((int)(80 * ArcOpacity), 0, 229, 255), 2.0f))
        using (SolidBrush sb = new SolidBrush(Color.FromArgb((int)(200 * ArcOpacity), 165, 25, 95)))
        {
            e.Graphics.DrawArc(p, cx - r, cy - r, r * 2, r * 2, a1, 110);
            e.Graphics.DrawArc(p2, cx - r2, cy - r2, r2 * 2, r2 * 2, a2, 150);
            e.Graphics.DrawArc(p3, cx - r3, cy - r3, r3 * 2, r3 * 2, a3, 70);
            e.Graphics.FillEllipse(sb, cx - 2, cy - 2, 4, 4);
        }
    }
}
