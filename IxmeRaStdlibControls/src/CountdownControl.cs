/*
 * Shows a shrinking row of small green squares as a countdown. Start converts milliseconds into
 * 500 ms blocks, a timer removes one block per tick and repaints, and when none remain the control
 * hides itself and raises Complete.
 */
namespace IxmeRa.Stdlib.Controls;

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

[DesignerCategory("Code")]
public class CountdownControl : Control
{
    public CountdownControl()
    {
        timer.Tick += timer_Tick;
        timer.Interval = cMsPerBlock;
        DoubleBuffered = true;
    }

    public event EventHandler? Complete;

    private void timer_Tick(object? sender, EventArgs e)
    {
        cBlocksToGo--;
        Refresh();

        if (cBlocksToGo <= 0)
        {
            Stop();

            if (Complete != null)
                Complete(this, EventArgs.Empty);
        }
    }

    public void Start(int ms)
    {
        // Stopping first makes a restart replace any countdown already running.
        Stop();

        // Rounds up so a partial block still counts, e.g. 1200 ms gives ceil(2.4) = 3 blocks,
        // about 1500 ms in all.
        cBlocksToGo = (int)Math.Ceiling((double)ms / cMsPerBlock);
        timer.Start();
        Visible = true;
        Refresh();
    }

    public void Stop()
    {
        timer.Stop();
        Visible = false;
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);

        if (timer.Enabled || UI.DesignMode)
        {
            int iSquare = 0;
            while (iSquare <= (UI.DesignMode ? 3 : cBlocksToGo))
            {
                Rectangle rect = new Rectangle(Width - iSquare * (cPixelPerSquare + 1), 0, 4, 4);
                e.Graphics.FillRectangle(Brushes.Green, rect);
                iSquare++;
            }
        }
    }

    int cBlocksToGo; // Number of 500ms blocks to go
    const int cMsPerBlock = 500;
    const int cPixelPerSquare = 4; // The size of a block 
    readonly Timer timer = new Timer();
}
