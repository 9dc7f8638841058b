/*
 * Shows a countdown as a row of small green squares along the control's top-right edge, one square
 * per 500 ms left. Start turns a duration into a block count, shows the control and starts the
 * timer. Each tick removes a block and repaints, and at zero the control hides itself and raises
 * Complete.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using IxmeRa.Stdlib.UI;
using IxmeRa.Stdlib;
using U = IxmeRa.Stdlib.UI.UI;

namespace IxmeRa.UI.Windows.Controls
{
    [DesignerCategory("Code")]
    public class CountdownControl : Control
    {
        private const int cMsPerBlock = 500;
        private const int cPixelPerSquare = 4;

        private int cBlocksToGo;

        private readonly Timer timer = new Timer();

        public CountdownControl()
        {
            timer.Tick += new EventHandler(timer_Tick);
            timer.Interval = cMsPerBlock;
            base.DoubleBuffered = true;
        }

        public event EventHandler Complete;

        private void timer_Tick(object sender, EventArgs e)
        {
            --cBlocksToGo;
            Refresh();
            if (cBlocksToGo <= 0)
            {
                Stop();
                if (Complete != null) Complete(this, EventArgs.Empty);
            }
        }

        public void Start(int ms)
        {
            Stop();
            // Rounds up, so 1200 ms gives ceil(2.4) = 3 blocks, about 1500 ms in all; zero or
            // negative ms ends on the first tick.
            cBlocksToGo = (int)Math.Ceiling(ms / (double)cMsPerBlock);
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
            if (timer.Enabled || U.DesignMode)
            {
                // Squares step 5 px leftward from the right edge: 4 px wide with a 1 px gap. The
                // designer shows a fixed sample.
                for (var i = 0; i <= (U.DesignMode ? 3 : cBlocksToGo); i++)
                {
                    e.Graphics.FillRectangle(Brushes.Green, new Rectangle(Width - 5 * i, 0, cPixelPerSquare, cPixelPerSquare));
                }
            }
        }
    }
}
