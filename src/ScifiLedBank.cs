/*
 * Draws a row of six small square LEDs whose lit or dark states are rerolled at random each time
 * Flicker is called, which then repaints the control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// 6-LED cluster that flickers randomly.
/// </summary>
public class ScifiLedBank : Control
{
    private bool[] leds = new bool[6];
    private static Random rnd = new Random();

    public ScifiLedBank()
    {
        DoubleBuffered = true;
        SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        Size = new Size(56, 10);
    }
    /// <summary>activity in percent; each LED has (activity)% chance to be lit per call</summary>
    public void Flicker(int activity)
    {
        // Next(100) yields 0 to 99, so activity 30 lights an LED on rolls 0 through 29; 0 or less
        // lights none, and 100 or more lights all.
        for (int i = 0; i < leds.Length; i++) leds[i] = rnd.Next(100) < activity;
        Invalidate();
    }
    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        int size = 6, gap = 3;
        for (int i = 0; i < leds.Length; i++)
        {
            Color c = leds[i] ? Color.FromArgb(0, 229, 255) : Color.FromArgb(0, 55, 70);
            using (SolidBrush b = new SolidBrush(c))
                e.Graphics.FillRectangle(b, i * (size + gap), (Height - size) / 2, size, size);
        }
    }
}
