/*
 * Applies a flat, accented look to every descendant of a container by walking its control tree. It
 * sets fonts on all controls and adds styling to buttons, grids and group boxes, using the shared
 * color fields below.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

public static class UIStyleHelper
{
    /// <summary>
    /// These are public mutable colors read at the moment Modernize runs, so changing them later
    /// does not restyle controls already processed.
    /// </summary>
    public static Color PrimaryAccent = Color.FromArgb(70, 130, 180);
    public static Color DarkBackground = Color.FromArgb(45, 45, 48);
    public static Color TextLight = Color.White;
    public static Color GridHeader = Color.FromArgb(30, 30, 30);

    public static void Modernize(Control parent)
    {
        foreach (Control c in parent.Controls)
        {
            c.Font = new Font("Segoe UI", 9.5f, FontStyle.Regular);

            if (c is Button b)
            {
                b.FlatStyle = FlatStyle.Flat;
                b.FlatAppearance.BorderSize = 0;
                b.BackColor = UIStyleHelper.PrimaryAccent;
                b.ForeColor = UIStyleHelper.TextLight;
                b.Cursor = Cursors.Hand;
                // The height grows on each pass, so calling Modernize twice on the same form adds
                // 8 pixels.
                b.Height += 4;
            }

            if (c is DataGridView dgv)
            {
                dgv.BackgroundColor = Color.White;
                dgv.BorderStyle = BorderStyle.None;
                dgv.EnableHeadersVisualStyles = false;

                dgv.ColumnHeadersDefaultCellStyle.BackColor = UIStyleHelper.GridHeader;
                dgv.ColumnHeadersDefaultCellStyle.ForeColor = UIStyleHelper.TextLight;
                dgv.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI", 9f, FontStyle.Bold);
                dgv.ColumnHeadersHeight = 35;

                dgv.RowTemplate.Height = 30;
                dgv.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
                dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                dgv.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(245, 245, 245);

                // DoubleBuffered is protected on Control, so reflection is needed to turn it on
                // from outside the grid.
                typeof(DataGridView).InvokeMember("DoubleBuffered",
                    BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.SetProperty,
                    null, dgv, new object[] { true });
            }

            if (c is GroupBox gb)
            {
                gb.ForeColor = UIStyleHelper.PrimaryAccent;
            }

            // Recursion reaches controls nested in panels and other containers, while the parent
            // passed in is itself left unstyled.
            if (c.HasChildren)
                Modernize(c);
        }
    }
}
