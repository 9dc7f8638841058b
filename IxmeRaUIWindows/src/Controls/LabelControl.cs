/*
 * Label whose AutoHeight option sets Height to the preferred height for the current Width. Text
 * and size changes null aiBreakAt and invalidate. The next paint then calls EnsureSizeCalculated,
 * which recalculates while aiBreakAt is null. Padding changes recalculate at once.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using Elegant.Ui;
using System.Windows.Forms;

namespace IxmeRa.UI.Windows.Controls
{
	[DesignerCategory("Code")]
	[DebuggerDisplay("Label '{Text}'")]
	public class LabelControl : Elegant.Ui.Label
	{
		private bool fAutoHeight = false;
		private int[] aiBreakAt;

		public LabelControl()
		{
			AutoSize = false;
		}

		[Browsable(true), Category("Layout")]
		public bool AutoHeight
		{
			get
			{
				return fAutoHeight;
			}
			set
			{
				if (fAutoHeight != value)
				{
					fAutoHeight = value;
					if (value)
					{
						// AutoHeight and AutoSize are kept exclusive; the height is set explicitly
						// instead.
						AutoSize = false;
					}
					Invalidate();
				}
			}
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			InvalidateLineBreaks();
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			InvalidateLineBreaks();
		}

		Size MeasureString(Graphics g, string str)
		{
			return TextRenderer.MeasureText(g, str, Font);
		}

		void InvalidateLineBreaks()
		{
			aiBreakAt = null;
			Invalidate();
		}

		protected override void OnPaddingChanged(EventArgs e)
		{
			base.OnPaddingChanged(e);
			RecalculateLineBreaks();
		}

		private void RecalculateLineBreaks()
		{
			if (AutoHeight)
			{
				AutoSize = false;
				// A height of 0 asks for the preferred size at the current width only. Setting
				// Height raises OnSizeChanged, which clears aiBreakAt and invalidates again.
				Height = GetPreferredSize(new Size(Width, 0)).Height;
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			EnsureSizeCalculated();
			base.OnPaint(e);
		}

		public void EnsureSizeCalculated()
		{
			if (aiBreakAt == null)
			{
				RecalculateLineBreaks();
			}
		}

		protected override void PaintBackground(PaintEventArgs e)
		{
			// Transparency is faked only when the theme is not drawing the background.
			if (this.BackColor == Color.Transparent && !this.UseVisualThemeForBackground)
			{
				ControlPaint.PaintTransparentBackgroundWithOverlappingSiblings(e.Graphics, this, InvokePaintBackground);
			}
			else
			{
				base.PaintBackground(e);
			}
		}
	}
}
