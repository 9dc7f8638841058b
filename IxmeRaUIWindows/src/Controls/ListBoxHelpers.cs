/*
 * Panel and painting helpers. ActiveBorderHelpers picks the hovered or normal text-box border
 * glyph. PanelControl paints an optional background glyph that FlashBackground can pulse.
 * ControlPaint fakes transparency by painting the parent and overlapped siblings into a control's
 * Graphics. PanelControlWithActiveBorder hosts one content control and draws the active border
 * while the panel or its content is hovered, or the content has focus.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using IxmeRa.Core;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.GDI;
using Elegant.Ui;
using Control = System.Windows.Forms.Control;
using Timer = System.Windows.Forms.Timer;

namespace IxmeRa.UI.Windows.Controls
{
	public static class ActiveBorderHelpers
	{
		private static readonly Glyph glyphNormalBorder = SkinManager.GetGlyph("TextBox.Normal.Border");
		private static readonly Glyph glyphHoveredBorder = SkinManager.GetGlyph("TextBox.Hovered.Border");

		public static void PaintBorder(Graphics g, Rectangle rect, Elegant.Ui.Control c)
		{
			// Active means hovered or holding focus anywhere inside.
			bool active = c.Hovered || c.ContainsFocus;
			PaintBorder(g, rect, c, active);
		}

		public static void PaintBorder(Graphics g, Rectangle rect, Elegant.Ui.Control c, bool active)
		{
			(active ? glyphHoveredBorder : glyphNormalBorder).Render(c, g, rect);
		}
	}

	public class PanelControl : Elegant.Ui.Panel
	{
		private int _animationAngle;
		private float _animationAlpha = 1.0f;
		private Timer _animationTimer;

		public PanelControl()
		{
			SetStyleEx(ControlStylesEx.SupportsTransparentBackColor, true);
		}

		public override bool ShouldCreateHandle
		{
			get { return true; }
		}

		protected override void PaintBackground(PaintEventArgs e)
		{
			if (backgroundGlyph != null)
			{
				// The transparent background goes down first so the glyph blends over it at
				// _animationAlpha.
				Elegant.Ui.Control.PaintTransparentBackground(this, e);

				backgroundGlyph.Render(this, e.Graphics, this.ClientRectangle, _animationAlpha, true);
			}
			else if (this.BackColor == Color.Transparent && !this.UseVisualThemeForBackground)
			{
				// Shifts the origin by the border size so the parent's painting lines up with this
				// client area.
				e.Graphics.TranslateTransform(-this.BorderSize.Width, -this.BorderSize.Height);
				ControlPaint.PaintTransparentBackgroundWithOverlappingSiblings(e.Graphics, this, InvokePaintBackground);
			}
			else
			{
				base.PaintBackground(e);
			}
		}

		public TextureGlyph backgroundGlyph { get; set; }

		public void FlashBackground()
		{
			if (_animationTimer == null)
			{
				_animationTimer = new Timer() { Interval = 30 };
				_animationTimer.Tick += AnimationTimerTick;
			}
			// Restarting resets the pulse, even if a flash is already running.
			this._animationAlpha = 0;
			this._animationAngle = 0;
			_animationTimer.Start();
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			if (!Visible)
				StopAnimation();
			base.OnVisibleChanged(e);
		}

		protected override void Dispose(bool disposing)
		{
			StopAnimation();
			base.Dispose(disposing);
		}

		protected override void OnParentChanged(EventArgs e)
		{
			StopAnimation();
			base.OnParentChanged(e);
		}

		private void AnimationTimerTick(object sender, EventArgs e)
		{
			// Without a parent that has a handle there is nothing to redraw into, so the pulse
			// ends.
			if (Parent != null && Parent.IsHandleCreated)
			{
				this._animationAngle += 15;
				// Alpha swings between 0.2 and 1.0 with a 360-degree period of 24 ticks. Angle 15
				// gives about 0.21, 180 gives 1.0, and 360 gives 0.2. The tick reaching 915 ends
				// the pulse at full opacity.
				this._animationAlpha = (float)Math.Sin((this._animationAngle - 90) / 360.0 * 2 * Math.PI) * 0.4f + 0.6f;
				if (this._animationAngle > 900)
				{
					this._animationAlpha = 1.0f;
					StopAnimation();
				}

				global::Elegant.Ui.WinApi.RECT r = new global::Elegant.Ui.WinApi.RECT(this.Bounds);
				// Redraws this panel's area in the parent, children included, right away, because
				// the glyph is painted over the parent's background.
				global::Elegant.Ui.WinApi.RedrawWindow(Parent.Handle, ref r, IntPtr.Zero, global::Elegant.Ui.WinApi.RedrawFlags.RDW_ALLCHILDREN | global::Elegant.Ui.WinApi.RedrawFlags.RDW_UPDATENOW | global::Elegant.Ui.WinApi.RedrawFlags.RDW_INVALIDATE);
			}
			else
			{
				StopAnimation();
			}
		}

		private void StopAnimation()
		{
			if (_animationTimer != null)
			{
				_animationTimer.Stop();
				// The timer is disposed and nulled, so FlashBackground creates a fresh one.
				_animationTimer.Dispose();
				_animationTimer = null;
			}
		}

		protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
		{
			base.OnValidating(e);
			// Immediate children are validated by name through Reflection.Get. A child's failure
			// cancels this panel, and an earlier cancel is kept.
			// Mono's Control has no PerformContainerValidation (Get gives null): the immediate
			// children are validated one by one instead.
			object failed = Reflection.Get(this, "PerformContainerValidation", ValidationConstraints.ImmediateChildren);
			e.Cancel = e.Cancel || (failed != null ? (bool)failed : !Controls.Cast<Control>().All(c => !c.CausesValidation || c.Validate()));
		}
	}

	public static class ControlPaint
	{
		public delegate void InvokePaintBackground(System.Windows.Forms.Control c, System.Windows.Forms.PaintEventArgs e);

		/// <summary>
		/// Controls currently painting through this path; a control found here is skipped, so a
		/// parent or sibling paint that calls back in cannot recurse.
		/// </summary>
		static readonly List<Control> _painting = new List<Control>();

		public static void PaintTransparentBackgroundWithOverlappingSiblings(Graphics graphics, Control control, InvokePaintBackground invoke)
		{
			if (!_painting.Contains(control))
			{
				try
				{
					_painting.Add(control);
					// Moves the origin so the parent's client coordinates land on this control.
					graphics.TranslateTransform(-control.Left, -control.Top);
					if (!_painting.Contains(control.Parent))
					{
						PaintEventArgs e = new PaintEventArgs(graphics, control.Parent.ClientRectangle);
						invoke(control.Parent, e);
					}

					// Siblings after this one in Controls sit below it in WinForms z-order; only
					// those that overlap it are painted.
					for (int i = control.Parent.Controls.IndexOf(control) + 1; i < control.Parent.Controls.Count; i++)
					{
						var o = control.Parent.Controls[i];
						if (o.Visible)
						{
							if (control.Bounds.IntersectsWith(o.Bounds))
							{
								PaintEventArgs e = new PaintEventArgs(graphics, o.ClientRectangle);
								// Save and Restore keep each sibling's translation and clip from
								// leaking into the next.
								var state = graphics.Save();
								graphics.TranslateTransform(o.Left, o.Top);
								graphics.SetClip(o.ClientRectangle, System.Drawing.Drawing2D.CombineMode.Intersect);
								invoke(o, e);
								graphics.Restore(state);
							}
						}
					}
				}
				finally
				{
					// Removal in finally keeps a failed paint from blocking later ones.
					_painting.Remove(control);
				}
			}
		}
	}

	public class PanelControlWithActiveBorder : PanelControl
	{
		public PanelControlWithActiveBorder()
		{
			// The 1-pixel padding keeps the content clear of the border drawn on the client
			// rectangle.
			this.Padding = new System.Windows.Forms.Padding(1);
			this.UseVisualThemeForBackground = false;
			this.UseVisualThemeForForeground = false;
		}

		private bool _mouseHoveringOverContent;
		private bool _active;

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
		}

		public Control ContentControl
		{
			get
			{
				// Null unless there is exactly one child.
				if (this.Controls.Count != 1)
					return null;
				return this.Controls[0];
			}
			set
			{
				// Setting content replaces all children and hooks hover and focus tracking onto
				// the new control.
				this.Controls.Clear();
				value.Dock = System.Windows.Forms.DockStyle.Fill;
				value.MouseEnter += MouseEnterContentControl;
				value.MouseLeave += MouseLeaveContentControl;
				value.GotFocus += GotFocusContentControl;
				value.LostFocus += LostFocusContentControl;
				this.Controls.Add(value);
				this.DetermineHoverState();
			}
		}

		private void LostFocusContentControl(object sender, EventArgs e)
		{
			this.DetermineHoverState();
		}

		private void GotFocusContentControl(object sender, EventArgs e)
		{
			this.DetermineHoverState();
		}

		void MouseEnterContentControl(object sender, EventArgs e)
		{
			_mouseHoveringOverContent = true;
			DetermineHoverState();
		}

		void MouseLeaveContentControl(object sender, EventArgs e)
		{
			_mouseHoveringOverContent = false;
			DetermineHoverState();
		}

		protected override void OnHoveredChanged(EventArgs e)
		{
			base.OnHoveredChanged(e);
			DetermineHoverState();
		}

		private void DetermineHoverState()
		{
			// Invalidate only when the state actually flips.
			bool active = this.Hovered || _mouseHoveringOverContent || ContentControl != null && ContentControl.ContainsFocus;
			if (_active != active)
			{
				_active = active;
				Invalidate();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// The border is painted after base so it sits on top.
			ActiveBorderHelpers.PaintBorder(e.Graphics, this.ClientRectangle, this, _active);
		}
	}
}
