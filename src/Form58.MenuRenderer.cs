/*
 * Gives Form58's menus a dark look with rounded borders and rounded hover highlights, and declares
 * small field-only holder classes for the form. The renderer overrides
 * ToolStripProfessionalRenderer hooks to draw its own border, item highlight, separators, text
 * colour and arrow colour, and it leaves the image margin blank. Its colours are static and shared
 * by every renderer instance. The holder classes have no methods: string fields with an
 * initializer start empty, and the rest start null, zero or default.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace VarAC;

public partial class Form58 : Form
{
	private partial class map_menu_renderer : ToolStripProfessionalRenderer
	{
		private static readonly Color panel = Color.FromArgb(28, 32, 36);

		private static readonly Color edge = Color.FromArgb(90, 94, 98);

		private static readonly Color hover = Color.FromArgb(62, 68, 74);

		private static readonly Color line = Color.FromArgb(62, 66, 70);

		private static readonly Color disabled = Color.FromArgb(120, 120, 120);

		/// <summary>
		/// Antialiasing is set on the Graphics before stroking so the curved corners come out
		/// smooth. The rectangle is one pixel short of the strip's width and height, because a
		/// one-pixel pen drawn at Width or Height would land outside the visible area. The
		/// rectangle and 8 are passed to round.
		/// </summary>
		protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
		{
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			using (Pen pen = new Pen(edge))
			{
				using (GraphicsPath path = round(new RectangleF(0f, 0f, e.ToolStrip.Width - 1, e.ToolStrip.Height - 1), 8f))
				{
					e.Graphics.DrawPath(pen, path);
				}
			}
		}

		/// <summary>
		/// Left empty so the base renderer paints no image margin column.
		/// </summary>
		protected override void OnRenderImageMargin(ToolStripRenderEventArgs e)
		{
		}

		protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
		{
			// Only a selected, enabled item gets a fill, and other items paint nothing here. The
			// shape is inset 4 px at each side and 1 px at top and bottom, so a 200×22 item gets a
			// 192×20 shape at (4, 1).
			if (e.Item.Selected && e.Item.Enabled)
			{
				e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
				using (Brush brush = new SolidBrush(hover))
				{
					using (GraphicsPath path = round(new RectangleF(4f, 1f, e.Item.Width - 8, e.Item.Height - 2), 5f))
					{
						e.Graphics.FillPath(brush, path);
					}
				}
			}
		}

		protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
		{
			// The colour is set on the event args before the base call, which does the drawing
			// with it.
			e.TextColor = Color.White;
			if (!e.Item.Enabled)
			{
				e.TextColor = disabled;
			}
			base.OnRenderItemText(e);
		}

		protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
		{
			// The line sits at half height, using integer division, and is inset 10 px at each
			// end. A 180×9 separator draws from (10, 4) to (170, 4).
			int y = e.Item.Height / 2;
			using (Pen pen = new Pen(line))
			{
				e.Graphics.DrawLine(pen, 10, y, e.Item.Width - 10, y);
			}
		}

		protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
		{
			// White is set before the base call so the base draws the submenu arrow in that
			// colour.
			e.ArrowColor = Color.White;
			base.OnRenderArrow(e);
		}
	}

	private class rich_piece
	{
		public string text;

		public string emoji_file = "";

		public RectangleF rect;

		public int char_start;
	}

	private class rich_layout
	{
		public SizeF size;

		public List<rich_piece> pieces = new List<rich_piece>();
	}

	private class chat_time_spot
	{
		public int row;

		public float inner_w;

		public SizeF size;

		public string text = "";

		public float extra_h;
	}

	private class bcast_row
	{
		public string time;

		public string text;

		public Brush time_brush;

		public Brush text_brush;

		public map_broadcast source;

		public byte[] queued_item;
	}

	private class roll_row
	{
		public string key;

		public string callsign;

		public Color callsign_color = Color.White;

		public string[] columns;
	}

	private class pf_answer
	{
		public string callsign;

		public string snr = "";

		public bool direct;

		public string band = "";

		public string hours = "";

		public string locator = "";

		public DateTime time;
	}

	private class service_info
	{
		public string key;

		public string icon;

		public string name;

		public string about;

		public string tab;

		public bool on;

		public bool attention;

		public string state;

		public string announce;
	}
}
