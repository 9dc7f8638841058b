using System;
using Elegant.Ui;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace IxmeRa.UI.Windows.Controls
{
    /// <summary>
    /// A Control that just displays a horizontal line, for visual seperation.
    /// </summary>
    [DesignerCategory("Code")]
    public class Separator : Elegant.Ui.Control
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Separator"/> class.
        /// </summary>
        public Separator()
        {
            // Lets a transparent BackColor show the parent through behind the text and line.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            TabStop = false;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to display a horizontal line.
        /// </summary>
        /// <value>
        ///   <c>true</c> if a horizontal line is displayed; otherwise, <c>false</c>.
        /// </value>
        public bool HorizontalRule { get; set; }

        /// <summary>
        /// Shared by all instances.
        /// </summary>
        static readonly Pen penSeparator = new Pen(Color.FromArgb(224, 224, 224));

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.Paint"></see> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.Windows.Forms.PaintEventArgs"></see> that contains the event data.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            int nLeft = 0;
            if (!String.IsNullOrEmpty(Text))
            {
                // The bold copy is created per paint and disposed before the method returns.
                using (Font fontBold = new Font(Font, FontStyle.Bold))
                {
                    Size sizeText = TextRenderer.MeasureText(e.Graphics, Text, fontBold);
                    TextRenderer.DrawText(e.Graphics, Text, fontBold, 
                        new Point(nLeft, (Height - fontBold.Height) / 2), ForeColor, 
                        TextFormatFlags.SingleLine);
                    // The line starts 3 pixels after the caption; with no Text it spans the full
                    // width.
                    nLeft += 3 + sizeText.Width;

                }
            }

            // Drawn through the vertical middle up to the right edge.
            if (HorizontalRule)
                e.Graphics.DrawLine(penSeparator, nLeft, Height / 2, Width, Height / 2);
        }
    }
}
