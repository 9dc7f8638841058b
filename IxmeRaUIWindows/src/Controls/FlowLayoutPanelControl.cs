/*
 * Flow panel that sets its vertical scroll range from its lowest visible child after each layout,
 * and scrolls itself with the arrow, Page Up/Down, Home and End keys. A mouse click gives it
 * focus, so those keys reach OnPreviewKeyDown. ScrollBy moves relative to the current offset and
 * then lays out again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IxmeRa.UI.Windows.Controls
{
	[DesignerCategory("Code")]
	public class FlowLayoutPanelControl : FlowLayoutPanel
	{
		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			int h = 0;
			int w = 0;
			foreach (Control c in Controls)
			{
				if (c.Visible)
				{
					// AutoScrollPosition.Y is zero or negative once scrolled, so subtracting it
					// turns a client-relative Bottom into a content coordinate; scrolled 100 down,
					// a child with Bottom 50 counts as 150 plus its margins.
					h = Math.Max(h, -AutoScrollPosition.Y + c.Bottom + c.Margin.Bottom + Padding.Bottom);
					w = Math.Max(w, -AutoScrollPosition.X + c.Right + c.Margin.Right + Padding.Right);
				}
			}
			AutoScroll = true;
			// Width 0 leaves only a vertical scroll range.
			AutoScrollMinSize = new Size(0, h);
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Focus();
		}

		protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Down:
					ScrollBy(0, 32); break;
				case Keys.Up:
					ScrollBy(0, -32); break;
				case Keys.PageDown:
					ScrollBy(0, Height); break;
				case Keys.PageUp:
					ScrollBy(0, -Height); break;
				case Keys.Home:
					AutoScrollPosition = new Point(0, 0); break;
				case Keys.End:
					AutoScrollPosition = new Point(0, AutoScrollMinSize.Height); break;
				default:
					base.OnPreviewKeyDown(e);
					break;
			}
		}

		public void ScrollBy(int dx, int dy)
		{
			// The getter gives negative offsets and the setter takes positive ones, hence the
			// negation; with Y at -40, ScrollBy(0, 32) sets 72.
			AutoScrollPosition = new Point(-AutoScrollPosition.X + dx, -AutoScrollPosition.Y + dy);
			PerformLayout();
		}
	}
}
