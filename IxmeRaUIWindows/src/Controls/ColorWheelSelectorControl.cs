/*
 * Hue wheel drawn as pie slices of Step degrees. Every slice has the same chroma and luminance,
 * converted from HCL through CIELUV polar to Color. A disc of CentreProportion of the width is
 * blanked in the middle, leaving a ring. A click on the ring raises Selected, and with
 * LivePreviewSelection, mouse moves raise it as a preview. Leaving the ring or the control then
 * raises ResetSelection.
 */
using IxmeRa.Stdlib.GDI;
using IxmeRa.Stdlib.Maths;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IxmeRa.Stdlib.CodeGenerator;
namespace IxmeRa.UI.Windows.Controls
{
	[global::System.ComponentModel.DesignerCategory("Code")]

	public class ColorWheelSelectorControl : Elegant.Ui.Control
	{
		int _step;
		float _centreProportion;
		int _chroma;
		int _luminance;
		/// <summary>
		/// When true, moving the mouse previews colours instead of needing a click.
		/// </summary>
		public bool LivePreviewSelection;
		public ColorWheelSelectorControl()
		{
			CentreProportion = 0.7f;
			Step = 3;
			Chroma = 50;
			Luminance = 70;
		}
		public int Step
		{
			get
			{
				return _step;
			}
			set
			{
				_step = value;
				Invalidate();
			}
		}
		public float CentreProportion
		{
			get
			{
				return _centreProportion;
			}
			set
			{
				_centreProportion = value;
				Invalidate();
			}
		
		}
		public int Chroma
		{
			get
			{
				return _chroma;
			}
			set
			{
				_chroma = value;
				Invalidate();
			}
		}
		public int Luminance
		{
			get
			{
				return _luminance;
			}
			set
			{
				_luminance = value;
				Invalidate();
			}
		}
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			base.OnPaint(e);
			e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
			e.Graphics.Clear(BackColor);
			// Each slice but the last is drawn one degree wider than Step, so it overlaps the next
			// and no background shows along the seams.
			for (int i = 0; i <= 360; i += Step)
			{
				using (Brush brush = new SolidBrush(GetColor(i)))
				{
					// Width is used for both sides, so the wheel is a circle whose size is set by
					// the width alone.
					e.Graphics.FillPie(brush, 0, 0, Width - 1, Width - 1, i, Step + (i < 360 ? 1 : 0));
				}
			}
			using (Brush brush = new SolidBrush(BackColor))
			{
				// The blanked disc is centred and has a diameter of Width times CentreProportion.
				e.Graphics.FillEllipse(brush, Width / 2 - Width * CentreProportion / 2, Width / 2 - Width * CentreProportion / 2, Width * CentreProportion, Width * CentreProportion);
			}
		}
		public event ColorSelectedHandler Selected;
		public event ColorResetHandler ResetSelection;

		public Color GetColor(int i)
		{
			return (Color)(CIELUVPolar)new HCL(i, Chroma, Luminance);
		}

		protected override void OnMouseClick(System.Windows.Forms.MouseEventArgs e)
		{
			base.OnMouseClick(e);
			var i = DetermineAngle(e.X, e.Y);
			if (i >= 0)
				Selected(GetColor(i), false);
		}
		protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (LivePreviewSelection)
			{
				var i = DetermineAngle(e.X, e.Y);
				if (i >= 0)
					Selected(GetColor(i), true);
				else
					ResetSelection();
			}
		}
		protected override void OnMouseLeave(System.EventArgs e)
		{
			base.OnMouseLeave(e);
			if (LivePreviewSelection)
			{
				ResetSelection();
			}
		}
		/// <summary>
		/// Maps a point to a ring angle, or -1. The coordinates are measured from the centre and
		/// scaled so that the wheel's radius is 1, and the ring lies between CentreProportion and
		/// 1. Example: Width 200, Step 3, point (100,20) gives x 0 and y 0.8, so the radius is 0.8
		/// and theta is 90. That is snapped to 90, and 180 is added, giving 270, the top of the
		/// wheel in FillPie's clockwise angles. Integer division truncates toward zero before the
		/// multiplication by Step.
		/// </summary>
		int DetermineAngle(int ix, int iy)
		{
			var iStart = Width / 2;
			var x = -(ix - iStart) / (double)iStart;
			var y = -(iy - iStart) / (double)iStart;
			var rad = Math.Sqrt(Maths.Pow2(x) + Maths.Pow2(y));
			if (rad >= CentreProportion && rad <= 1.0)
			{
				var theta = Math.Atan2(y, x) * 360.0 / (Math.PI * 2);
				return 180 + (int)theta / Step * Step;
			}
			return -1;
		}

	}
}
