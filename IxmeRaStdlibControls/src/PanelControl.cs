/*
 * Panel with three ways to paint its background and a short flashing animation. A background glyph
 * is drawn over the transparent background at _animationAlpha, and FlashBackground starts a 30 ms
 * timer whose ticks move that alpha along a sine curve and redraw the parent area under the panel.
 * A transparent, unthemed panel instead paints its parent and any overlapping siblings beneath it
 * through ControlPaint, whose static list of controls in progress stops the nested painting from
 * recursing.
 */
namespace IxmeRa.Stdlib.Controls;

using Elegant.Ui;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;

public class PanelControl : global::Elegant.Ui.Panel
{
    const int RdwInvalidate = 0x0001;
    const int RdwAllChildren = 0x0080;
    const int RdwUpdateNow = 0x0100;

    int _animationAngle;
    float _animationAlpha = 1;
    Timer? _animationTimer;
    public PanelControl()
    {
        SetStyleEx(ControlStylesEx.DoubleBuffered, true);
    }

    public override bool ShouldCreateHandle => true;

    protected override void PaintBackground(PaintEventArgs e)
    {
        if (backgroundGlyph != null)
        {
            Elegant.Ui.Control.PaintTransparentBackground(this, e);
            backgroundGlyph.Render(this, e.Graphics, ClientRectangle, _animationAlpha, true);
        }
        else if (BackColor == Color.Transparent && !UseVisualThemeForBackground)
        {
            // Moves the origin back over the border so the later shift by the control's Left and
            // Top lands on the parent's origin.
            e.Graphics.TranslateTransform(-BorderSize.Width, -BorderSize.Height);
            ControlPaint.PaintTransparentBackgroundWithOverlappingSiblings(e.Graphics, this, InvokePaintBackground);
        }
        else
            base.PaintBackground(e);
    }

    public TextureGlyph? backgroundGlyph { get; set; }

    public void FlashBackground()
    {
        if (_animationTimer == null)
        {
            // Created on first use; StopAnimation disposes it and clears the field, so each flash
            // after a stop builds a new timer.
            _animationTimer = new Timer(){Interval=30};
            _animationTimer.Tick += AnimationTimerTick;
        }
        _animationAlpha = 0;
        _animationAngle = 0;
        _animationTimer.Start();
    }

    protected override void OnVisibleChanged(EventArgs e)
    {
        if (!Visible)
        {
            StopAnimation();
        }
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

    void AnimationTimerTick(object sender, System.EventArgs e)
    {
        if (Parent != null && Parent.IsHandleCreated)
        {
            _animationAngle += 15;
            // Alpha runs from 0.2 to 1.0: at 15 degrees sin(-75) gives about 0.21, and at 180 it
            // peaks at 1.0; one cycle is 24 ticks, about 0.72 s.
            _animationAlpha = (float)Math.Sin((_animationAngle - 90) / 360d * 2 * Math.PI) * .4f + .6f;
            // After 61 ticks the angle reaches 915, about 1.8 s and two and a half cycles, and
            // alpha is left fully opaque.
            if (_animationAngle > 900)
            {
                _animationAlpha = 1;
                StopAnimation();
            }
            // The parent area under the panel is redrawn at once, children included, because the
            // panel's transparent background comes from the parent.
            WinApi.RECT invalidateRect = new WinApi.RECT(Bounds);
            WinApi.RedrawWindow(Parent.Handle, ref invalidateRect, IntPtr.Zero,
                                RdwInvalidate |
                                RdwAllChildren |
                                RdwUpdateNow);
        }
        else
            StopAnimation();
    }

    void StopAnimation()
    {
        if (_animationTimer != null)
        {
            _animationTimer.Stop();
            _animationTimer.Dispose();
            _animationTimer = null;
        }
    }

    protected override void OnValidating(CancelEventArgs e)
    {
        base.OnValidating(e);

        // Validation is cancelled if base handling already cancelled it or if Reflection.Get
        // returns true for PerformContainerValidation with immediate children.
        e.Cancel = e.Cancel ||
            (bool)Reflection.Get(this, "PerformContainerValidation", ValidationConstraints.ImmediateChildren);
    }
}

public static class ControlPaint
{
    public delegate void InvokePaintBackground(Control c, PaintEventArgs e);

    // Nested transparent controls create a problem when they overlap with siblings 
    // because the background is painted before overlapping siblings.
    // This method allows transparent controls to be correctly layered over sibling controls.
    public static void PaintTransparentBackgroundWithOverlappingSiblings(Graphics graphics, Control control, InvokePaintBackground invoke)
    {
        // A control already in the list is being painted further up the call chain, so painting it
        // again would recurse.
        if (!_painting.Contains(control))
        {
            try
            {
                _painting.Add(control);

                // Go to coordinate system of parent
                graphics.TranslateTransform(-control.Left, -control.Top);

                // Paint background of parent
                if (!_painting.Contains(control.Parent))
                {
                    PaintEventArgs eparent = new PaintEventArgs(graphics, control.Parent.ClientRectangle);
                    invoke(control.Parent, eparent);
                }

                // Paint all controls that are beneath this one that overlap
                int others = control.Parent.Controls.IndexOf(control);
                // Controls later in the parent's collection sit lower in the z-order; only visible
                // ones whose bounds meet this control are drawn, each in its own translated and
                // clipped state.
                for (int index = others + 1; index < control.Parent.Controls.Count; ++index)
                {
                    Control other = control.Parent.Controls[index];
                    if (other.Visible && control.Bounds.IntersectsWith(other.Bounds))
                    {
                        PaintEventArgs eother = new PaintEventArgs(graphics, other.ClientRectangle);
                        System.Drawing.Drawing2D.GraphicsState gss = graphics.Save();

                        graphics.TranslateTransform(other.Left, other.Top);
                        graphics.SetClip(other.ClientRectangle, System.Drawing.Drawing2D.CombineMode.Intersect);

                        invoke(other, eother);
                        graphics.Restore(gss);
                    }
                }

            }
            finally
            {
                _painting.Remove(control);
            }
        }
    }

    static readonly System.Collections.Generic.List<Control> _painting = new System.Collections.Generic.List<Control>();
}
