/*
 * Flow layout panel that sets its own vertical scroll range from its visible children and lets the
 * keyboard scroll it once a click has given it focus. After each layout it sets AutoScrollMinSize
 * to the lowest child edge, and the key handler and ScrollBy move AutoScrollPosition, asking for a
 * new layout each time.
 */
namespace IxmeRa.Stdlib.Controls;

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

[DesignerCategory("Code")]
public class FlowLayoutPanelControl : FlowLayoutPanel
{
    protected override void OnLayout(LayoutEventArgs levent)
    {
        base.OnLayout(levent);

        int maximumHeightNeeded = 0, maximumWidthNeeded = 0;
        foreach (Control control in Controls)
        {
            if (control.Visible)
            {
                // Adding back the negated scroll offset measures in unscrolled content
                // coordinates: scrolled by 100 px, AutoScrollPosition.Y is -100, so a child whose
                // Bottom is 50 with a bottom margin of 3 needs 153.
                maximumHeightNeeded = Math.Max(maximumHeightNeeded, -AutoScrollPosition.Y + control.Bottom + control.Margin.Bottom + Padding.Bottom);
                maximumWidthNeeded = Math.Max(maximumWidthNeeded, -AutoScrollPosition.X + control.Right + control.Margin.Right + Padding.Right);
            }
        }

        // On first display the autoscroll doesn't take affect when the size is set,
        // presumably because we are currently in the middle of performing a layout. 
        // Setting both values here forces the autoscroll to take affect.
        AutoScroll = true;
        AutoScrollMinSize = new Size(0, maximumHeightNeeded);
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
                ScrollBy(0, 32);
                break;
            case Keys.Up:
                ScrollBy(0, -32);
                break;
            case Keys.PageDown:
                ScrollBy(0, (int)Height);
                break;
            case Keys.PageUp:
                ScrollBy(0, -(int)Height);
                break;
            case Keys.Home:
                AutoScrollPosition = new Point(0, 0);
                break;
            case Keys.End:
                AutoScrollPosition = new Point(0, AutoScrollMinSize.Height);
                break;
            default:
                base.OnPreviewKeyDown(e);
                break;
        }
    }

    public void ScrollBy(int dx, int dy)
    {
        // AutoScrollPosition reads back as negative offsets but is set with positive ones, hence
        // the negation: at Y = -64, dy 32 sets 96.
        AutoScrollPosition = new Point(-AutoScrollPosition.X + dx, -AutoScrollPosition.Y + dy);
        PerformLayout();
    }
}
