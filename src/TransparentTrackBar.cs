/*
 * A horizontal slider drawn as a gray line with a round thumb, whose Value is kept within Minimum
 * and Maximum. Mouse presses, left-button drags and wheel turns all change Value and raise Scroll.
 * Presses and drags go through UpdateValue, which maps a pixel position onto the range. OnPaint
 * maps Value back to a pixel with the same 10-pixel inset on each side.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Track bar with a transparent background.
/// </summary>
public class TransparentTrackBar : Control, ISupportInitialize
{
    private int _value;

    public int Value
    {
        get { return _value; }
        set
        {
            // Clamps before comparing, so setting 500 with Maximum 100 stores 100, and the control
            // repaints only when the stored value actually changes.
            int val = Math.Max(Minimum, Math.Min(Maximum, value));
            if (_value != val)
            {
                _value = val;
                Invalidate();
            }
        }
    }

    public int Minimum { get; set; }
    public int Maximum { get; set; } = 100;
    public int TickFrequency { get; set; } = 5;
    public int SmallChange { get; set; } = 1;
    public int LargeChange { get; set; } = 10;
    public TickStyle TickStyle { get; set; }

    public event EventHandler Scroll;

    public TransparentTrackBar()
    {
        SetStyle(ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        BackColor = Color.Transparent;
        Size = new Size(150, 45);
        SetStyle(ControlStyles.Selectable, true);
        TabStop = true;
    }

    public void BeginInit() { }
    public void EndInit() { }

    protected override void OnPaint(PaintEventArgs e)
    {
        e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

        int centerY = Height / 2;
        using (Pen trackPen = new Pen(Color.LightGray, 2))
        {
            e.Graphics.DrawLine(trackPen, 10, centerY, Width - 10, centerY);
        }

        float percent = (float)(Value - Minimum) / (Maximum - Minimum);
        // This is the inverse of UpdateValue: with Width 150 and range 0 to 100, Value 54 gives 10
        // + 0.54 × 130 ≈ 80.
        int thumbX = (int)(10 + percent * (Width - 20));

        using (SolidBrush thumbBrush = new SolidBrush(Color.DodgerBlue))
        {
            e.Graphics.FillEllipse(thumbBrush, thumbX - 10, centerY - 10, 20, 20);
        }
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
        Focus();
        UpdateValue(e.X);
        base.OnMouseDown(e);
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left)
        {
            UpdateValue(e.X);
        }
        base.OnMouseMove(e);
    }

    private void UpdateValue(int x)
    {
        // With Width 150 and x 80, (80 − 10) / 130 ≈ 0.538, which becomes 53.8 and rounds to 54;
        // clicks outside the track are clamped to its ends first.
        float percent = (float)(x - 10) / (Width - 20);
        percent = Math.Max(0f, Math.Min(1f, percent));
        float val = Minimum + (percent * (Maximum - Minimum));
        int newValue = (int)Math.Round(val);
        if (newValue != Value)
        {
            Value = newValue;
            Invalidate();
            if (Scroll != null)
            {
                Scroll(this, EventArgs.Empty);
            }
        }
    }

    protected override void OnMouseWheel(MouseEventArgs e)
    {
        HandledMouseEventArgs hme = e as HandledMouseEventArgs;
        if (hme != null)
        {
            // Handled tells WinForms the wheel message was consumed by this control.
            hme.Handled = true;
        }
        int direction = e.Delta > 0 ? 1 : -1;
        // Each wheel notch moves Value by one unit in the direction of Delta, and the setter
        // clamps it at the ends.
        Value += direction;
        if (Scroll != null)
        {
            Scroll(this, EventArgs.Empty);
        }
    }
}
