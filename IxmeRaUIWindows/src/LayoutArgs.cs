using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxmeRa.UI.Windows
{
    /// <summary>
    /// The space an element is measured or arranged in, in the coordinates of the container control
    /// of its layout. LeftMargin and RightMargin are x positions in the same coordinates: a label
    /// stands left of LeftMargin with its control starting there, and controls end at RightMargin.
    /// Measure sizes the controls; Arrange then only places them at the sizes Measure gave.
    /// </summary>
    public class LayoutArgs
    {
        public enum LabelPositions
        {
            /// <summary>
            /// Label left of the left margin and the control at the margin; above the control
            /// when the label does not fit before the margin.
            /// </summary>
            None,
            /// <summary>
            /// Label above the control.
            /// </summary>
            Above,
            /// <summary>
            /// Label at the left and the control straight after it.
            /// </summary>
            Inline,
            /// <summary>
            /// Label at the left and the control after it, but not before the left margin.
            /// </summary>
            InlineWithMargin
        }

        public enum SizeSpecification
        {
            /// <summary>
            /// The control's own preferred size.
            /// </summary>
            Measure,
            /// <summary>
            /// All the room up to the right margin.
            /// </summary>
            Fill
        }

        public Rectangle Bounds;
        public LabelPositions LabelPosition;
        public int LeftMargin;
        public int RightMargin;
        /// <summary>
        /// Height left below the bounds in the root panel.
        /// </summary>
        public int RemainingSpace;

        /// <summary>
        /// Gap between a label and its control, and between a label above and its control.
        /// </summary>
        private const int _labelGap = 4;

        /// <summary>
        /// The bounds cut at the right margin, when one is set inside them.
        /// </summary>
        public Rectangle BoundsWithRightMargin
        {
            get
            {
                return RightMargin > Bounds.Left && RightMargin < Bounds.Right
                    ? Rectangle.FromLTRB(Bounds.Left, Bounds.Top, RightMargin, Bounds.Bottom)
                    : Bounds;
            }
        }

        private int Right
        {
            get { return BoundsWithRightMargin.Right; }
        }

        /// <summary>
        /// Where a control without a label, or with its label left of the margin, starts.
        /// </summary>
        private int MarginLeft
        {
            get { return Math.Max(Bounds.Left, LeftMargin); }
        }

        #region Controls without a label

        /// <summary>
        /// Sizes the control (width: a positive width, else by the specification; height: its
        /// preferred height) and returns the room it takes, extraWidth and extraHeight added.
        /// </summary>
        public Size Measure(Control control, int width, SizeSpecification widthSpecification, int extraWidth, int extraHeight)
        {
            int x = MarginLeft;
            Size preferred = control.GetPreferredSize(Size.Empty);
            int w = ControlWidth(control, x, width, widthSpecification, preferred);
            control.Size = new Size(w, preferred.Height);
            return new Size(x - Bounds.Left + w + extraWidth, control.Height + extraHeight);
        }

        public void Arrange(Control control, int dx, int dy)
        {
            control.Location = new Point(MarginLeft + dx, Bounds.Top + dy);
        }

        /// <summary>
        /// With Above or Inline the control starts at the left of the bounds, otherwise at the
        /// margin.
        /// </summary>
        public void Arrange(Control control, LabelPositions position, int dx, int dy)
        {
            int x = position == LabelPositions.None || position == LabelPositions.InlineWithMargin ? MarginLeft : Bounds.Left;
            control.Location = new Point(x + dx, Bounds.Top + dy);
        }

        #endregion

        #region A label only

        /// <summary>
        /// The room the label takes at the position; empty without a label.
        /// </summary>
        public Size MeasureWithLabel(Control label, LabelPositions position)
        {
            if (label == null)
                return Size.Empty;
            Size size = LabelSize(label, Right - Bounds.Left);
            label.Size = size;
            return position == LabelPositions.Above
                ? new Size(size.Width, size.Height + _labelGap)
                : new Size(size.Width + _labelGap, size.Height);
        }

        /// <summary>
        /// Places the label at the top left and takes its room out of the bounds: above moves the
        /// top down, inline moves the left across.
        /// </summary>
        public void ArrangeWithLabel(Control label, LabelPositions position)
        {
            if (label == null)
                return;
            if (label.Size.IsEmpty)
                MeasureWithLabel(label, position);
            label.Location = Bounds.Location;
            if (position == LabelPositions.Above)
            {
                int dy = label.Height + _labelGap;
                Bounds.Y += dy;
                Bounds.Height -= dy;
            }
            else
            {
                int dx = label.Width + _labelGap;
                Bounds.X += dx;
                Bounds.Width -= dx;
            }
        }

        #endregion

        #region A label and its control

        public Size MeasureWithLabel(Control label, Control control, int width, SizeSpecification widthSpecification)
        {
            return MeasureWithLabel(label, LabelPosition, control, width, widthSpecification, -1, false, 0);
        }

        public Size MeasureWithLabel(Control label, Control control, int width, SizeSpecification widthSpecification, SizeSpecification heightSpecification)
        {
            return MeasureWithLabel(label, LabelPosition, control, width, widthSpecification,
                heightSpecification == SizeSpecification.Fill ? Bounds.Height : -1, false, 0);
        }

        public Size MeasureWithLabel(Control label, Control control, int width, SizeSpecification widthSpecification, int height)
        {
            return MeasureWithLabel(label, LabelPosition, control, width, widthSpecification, height, true, 0);
        }

        /// <summary>
        /// A height that is not fixed is cut to the height of the bounds; offsetY leaves room above
        /// the control (below any label).
        /// </summary>
        public Size MeasureWithLabel(Control label, Control control, int width, SizeSpecification widthSpecification, int height, bool fixedHeight, int offsetY)
        {
            return MeasureWithLabel(label, LabelPosition, control, width, widthSpecification, height, fixedHeight, offsetY);
        }

        public Size MeasureWithLabel(Control label, LabelPositions position, Control control, int width, SizeSpecification widthSpecification)
        {
            return MeasureWithLabel(label, position, control, width, widthSpecification, -1, false, 0);
        }

        private Size MeasureWithLabel(Control label, LabelPositions position, Control control, int width, SizeSpecification widthSpecification, int height, bool fixedHeight, int offsetY)
        {
            Point at = ControlLocation(label, position, control, width, widthSpecification, height, fixedHeight, offsetY, true);
            int right = Math.Max(at.X + control.Width, label != null ? label.Right : 0);
            int bottom = Math.Max(at.Y + control.Height, label != null ? label.Bottom : 0);
            return new Size(right - Bounds.Left, bottom - Bounds.Top);
        }

        /// <summary>
        /// Places the label and its control as the last measure sized them, the control moved by
        /// dx and dy.
        /// </summary>
        public void ArrangeWithLabel(Control label, Control control, int dx, int dy)
        {
            Point at = ControlLocation(label, LabelPosition, control, -1, SizeSpecification.Measure, -1, false, dy, false);
            control.Location = new Point(at.X + dx, at.Y);
        }

        /// <summary>
        /// Works out where the control goes, after the label; when sizing, first sizes the label
        /// and the control. The label stays where it is computed (label coordinates are those of
        /// the bounds).
        /// </summary>
        private Point ControlLocation(Control label, LabelPositions position, Control control, int width, SizeSpecification widthSpecification, int height, bool fixedHeight, int offsetY, bool size)
        {
            int x, y = Bounds.Top;
            bool above = position == LabelPositions.Above;
            if (label == null)
            {
                x = position == LabelPositions.Inline || position == LabelPositions.Above ? Bounds.Left : MarginLeft;
            }
            else
            {
                Size labelSize = size ? LabelSize(label, Right - Bounds.Left) : label.Size;
                label.Size = labelSize;
                switch (position)
                {
                    case LabelPositions.Inline:
                        x = Bounds.Left + labelSize.Width + _labelGap;
                        break;
                    case LabelPositions.InlineWithMargin:
                        x = Math.Max(MarginLeft, Bounds.Left + labelSize.Width + _labelGap);
                        break;
                    case LabelPositions.None:
                        // Beside the control only when the label fits before the margin.
                        above = Bounds.Left + labelSize.Width + _labelGap > LeftMargin;
                        x = above ? Bounds.Left : MarginLeft;
                        break;
                    default:
                        x = Bounds.Left;
                        break;
                }
                if (above)
                    y += labelSize.Height + _labelGap;
            }
            y += offsetY;

            if (size)
            {
                Size preferred = control.GetPreferredSize(Size.Empty);
                int w = ControlWidth(control, x, width, widthSpecification, preferred);
                int h = height >= 0 ? height : preferred.Height;
                if (height >= 0 && !fixedHeight && Bounds.Height > 0)
                    h = Math.Min(h, Math.Max(Bounds.Bottom - y, preferred.Height));
                control.Size = new Size(w, h);
            }

            if (label != null)
            {
                // A label beside the control is centred on the control's first line.
                int labelY = above ? Bounds.Top : y + Math.Max(0, (Math.Min(control.Height, Stdlib.UI.UI.ScaleFrom96DPI(21)) - label.Height) / 2);
                label.Location = new Point(Bounds.Left, labelY);
            }
            return new Point(x, y);
        }

        private int ControlWidth(Control control, int x, int width, SizeSpecification widthSpecification, Size preferred)
        {
            if (width > 0)
                return Math.Min(Stdlib.UI.UI.ScaleFrom96DPI(width), Math.Max(0, Right - x));
            return widthSpecification == SizeSpecification.Fill
                ? Math.Max(0, Right - x)
                : Math.Min(preferred.Width, Math.Max(preferred.Width, Right - x));
        }

        private static Size LabelSize(Control label, int maximumWidth)
        {
            Size size = label.GetPreferredSize(new Size(Math.Max(1, maximumWidth), 0));
            return new Size(Math.Min(size.Width, Math.Max(1, maximumWidth)), size.Height);
        }

        #endregion
    }
}
