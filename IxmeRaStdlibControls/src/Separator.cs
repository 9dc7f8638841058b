 /*
  * Paints an optional bold caption at the left, vertically centred, and, when HorizontalRule is
  * set, a light grey line across the middle from just after the caption to the right edge. The
  * control takes no tab stop and may have a transparent background.
  */
 using System.ComponentModel;
using Elegant.Ui;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Text;

namespace IxmeRa.Stdlib.Controls
{
    [DesignerCategory("Code")]
    public class Separator : Elegant.Ui.Control
    {
        public Separator()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            TabStop = false;
        }

        public bool HorizontalRule { get; set; }

        /// <summary>
        /// One static pen shared by every separator.
        /// </summary>
        static readonly Pen penSeparator = new Pen(Color.FromArgb(224, 224, 224));

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            int x = 0;
            if (!string.IsNullOrEmpty(Text))
            {
                using (Font f = new Font(Font, FontStyle.Bold))
                {
                    Size size = TextRenderer.MeasureText(e.Graphics, this.Text, f);
                    TextRenderer.DrawText(e.Graphics, this.Text, f, new Point(x, (this.Height - f.Height) / 2), this.ForeColor, TextFormatFlags.SingleLine);
                    // The line starts 3 pixels after the caption; with a caption 60 pixels wide,
                    // it begins at x 63, or at 0 with no caption.
                    x += 3 + size.Width;
                }
            }

            if (HorizontalRule)
                e.Graphics.DrawLine(penSeparator, x, Height / 2, Width, Height / 2);

        }
    }
}
