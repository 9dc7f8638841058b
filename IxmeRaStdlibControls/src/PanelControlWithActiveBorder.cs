/*
 * Panel that hosts one content control and draws an active border around it while the panel is
 * hovered, the mouse is over the content, or the content holds focus. Mouse and focus events from
 * the content all feed DetermineHoverState, which repaints only when that combined state changes.
 */
namespace IxmeRa.Stdlib.Controls;

using System;
using System.Windows.Forms;

public class PanelControlWithActiveBorder : PanelControl
{
    bool _mouseHoveringOverContent;
    bool _active;

    public PanelControlWithActiveBorder()
    {
        // The one-pixel padding keeps the docked content clear of the border drawn in OnPaint.
        Padding = new Padding(1);
        this.UseVisualThemeForBackground = false;
        this.UseVisualThemeForForeground = false;
    }

    public Control? ContentControl {
        get
        {
            // Returns null unless the panel has exactly one child.
            return Controls.Count == 1 ? Controls[0] : null;
        }
        set
        {
            // Any earlier children are removed before the new content is docked to fill the panel.
            Controls.Clear();
            value.Dock = DockStyle.Fill;
            value.MouseEnter += MouseEnterContentControl;
            value.MouseLeave += MouseLeaveContentControl;
            value.GotFocus += GotFocusContentControl;
            value.LostFocus += LostFocusContentControl;

            Controls.Add(value);

            DetermineHoverState();
        }
    }

    void LostFocusContentControl(object? sender, EventArgs e)
    {
        DetermineHoverState();
    }

    void GotFocusContentControl(object? sender, EventArgs e)
    {
        DetermineHoverState();
    }

    void MouseEnterContentControl(object? sender, EventArgs e)
    {
        _mouseHoveringOverContent = true;
        DetermineHoverState();
    }

    void MouseLeaveContentControl(object? sender, EventArgs e)
    {
        _mouseHoveringOverContent = false;
        DetermineHoverState();
    }

    protected override void OnHoveredChanged(EventArgs e)
    {
        base.OnHoveredChanged(e);
        DetermineHoverState();
    }

    void DetermineHoverState()
    {
        var hoveringState = Hovered || _mouseHoveringOverContent || (ContentControl != null && ContentControl.ContainsFocus);
        if (_active != hoveringState)
        {
            _active = hoveringState;
            Invalidate();
        }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        ActiveBorderHelpers.PaintBorder(e.Graphics, ClientRectangle, this, _active);
    }
}
