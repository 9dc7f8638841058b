/*
 * Lays out its children in rows of columns. Measure works out each included child's rectangle and
 * the layout's height, and Arrange places the children at those stored rectangles. Arrange
 * therefore needs a Measure first: a child with no stored rectangle is not placed. A break only
 * moves to a new row when the current row already has a child.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows.Controls;
using IxmeRa.UI.Windows.Elements;
using IxmeRa.UI.Windows.XML.Elements;

namespace IxmeRa.UI.Windows.Layouts
{
    /// <summary>
    /// Flows its children into rows of columns: each child takes the next column, a row is full
    /// once every column has one, and a break starts a new row early. Each column starts at its
    /// "at" position from the left of the layout and ends where the next one starts.
    /// </summary>
    public class ColumnLayoutElement : LayoutElement
    {
        /// <summary>
        /// Vertical gap between rows.
        /// </summary>
        private const int _rowGap = 2;

        /// <summary>
        /// Each child's rectangle relative to the layout's top-left, filled by Measure and read by
        /// Arrange; it is cleared at the start of each measure pass.
        /// </summary>
        private readonly Dictionary<Element, Rectangle> _childBounds = new Dictionary<Element, Rectangle>();

        public ColumnLayoutElement(LayoutElement layout, ColumnLayoutDefinition definition)
            : base(layout, definition)
        {
        }

        public ColumnLayoutElement(LayoutDefinition definition, Expression visible, Expression enabled, Expression value)
            : base(definition, visible, enabled, value)
        {
        }

        public ColumnLayoutDefinition Definition
        {
            // The definition must be a ColumnLayoutDefinition, or this cast throws.
            get { return (ColumnLayoutDefinition)_definition; }
        }

        /// <summary>
        /// Left of each column from the left of the layout; one column when none are defined.
        /// </summary>
        private int[] ColumnStarts
        {
            get
            {
                ColumnLayoutDefinition.ColumnDefinition[] columns = Definition.Columns;
                if (columns == null || columns.Length == 0)
                {
                    return new[] { 0 };
                }
                int[] starts = new int[columns.Length];
                for (int i = 0; i < columns.Length; i++)
                {
                    // Starts are taken in the given order. Column i spans from starts[i] to
                    // starts[i+1], or to the bounds width for the last column. For example, At
                    // values 0, 120 and 240 in a 400-wide layout give widths 120, 120 and 160.
                    starts[i] = columns[i].At;
                }
                return starts;
            }
        }

        protected internal override Size Measure(LayoutArgs layout, bool resized)
        {
            if (_requiresMeasure || resized || NeedToRemeasure)
            {
                Rectangle bounds = layout.BoundsWithRightMargin;
                int[] starts = ColumnStarts;
                // The label above the columns pushes the first row down by its measured height.
                int top = _labelControl == null ? 0 : layout.MeasureWithLabel(_labelControl, LayoutArgs.LabelPositions.Above).Height;
                int y = top, column = 0, rowHeight = 0;
                _childBounds.Clear();

                foreach (Element e in this)
                {
                    if (e is BreakElement)
                    {
                        // A break ends a row that has begun.
                        if (column > 0)
                        {
                            y += rowHeight + _rowGap;
                            column = 0;
                            rowHeight = 0;
                        }
                        continue;
                    }
                    if (!e.IncludeInLayout)
                    {
                        continue;
                    }
                    int x = starts[column];
                    // A start lower than the one before it gives a negative width, which is
                    // clamped to 0 below.
                    int right = column + 1 < starts.Length ? starts[column + 1] : bounds.Width;
                    Size size = e.Measure(new LayoutArgs
                    {
                        Bounds = new Rectangle(0, 0, Math.Max(0, right - x), bounds.Height),
                        LabelPosition = LayoutArgs.LabelPositions.Inline,
                    }, true);
                    // The child keeps its measured size rather than the full column width, so
                    // narrower controls leave the rest of the column empty.
                    _childBounds[e] = new Rectangle(x, y, size.Width, size.Height);
                    rowHeight = Math.Max(rowHeight, size.Height);
                    // Filling the last column closes the row. With three columns and four
                    // children, the fourth starts a second row at the first row's height plus 2.
                    if (++column == starts.Length)
                    {
                        y += rowHeight + _rowGap;
                        column = 0;
                        rowHeight = 0;
                    }
                }
                // A partly filled last row adds its height. After a full row, y already includes a
                // trailing gap, which is taken back. With no label and two full rows of height 20,
                // y is 44 and the height is 42. With no rows, the height stays at top.
                int height = column > 0 ? y + rowHeight : Math.Max(top, y - _rowGap);
                // A layout whose rows add no height measures as empty. Otherwise it takes the full
                // width of the bounds.
                _measuredSize = height > top ? new Size(layout.Bounds.Width, height) : Size.Empty;
            }
            return base.Measure(layout, resized);
        }

        protected internal override bool Arrange(LayoutArgs layout)
        {
            base.Arrange(layout);

            using (DeferredLayout.SuspendLayouts(ContainerControl))
            {
                Rectangle bounds = layout.BoundsWithRightMargin;
                ContainerControl.Bounds = bounds.InflateBy(_increaseGroupWidthBy, _increaseGroupHeightBy);
                if (_labelControl != null)
                {
                    new LayoutArgs { Bounds = bounds }.ArrangeWithLabel(_labelControl, LayoutArgs.LabelPositions.Above);
                }
                foreach (Element child in this)
                {
                    Rectangle r;
                    if (child.IncludeInLayout && _childBounds.TryGetValue(child, out r))
                    {
                        // The container is inflated around the bounds, so each stored rectangle is
                        // shifted by the same amounts into the container's coordinates.
                        r.Offset(_increaseGroupWidthBy, _increaseGroupHeightBy);
                        child.Arrange(new LayoutArgs
                        {
                            Bounds = r,
                            LabelPosition = LayoutArgs.LabelPositions.Inline,
                            RemainingSpace = layout.RemainingSpace,
                        });
                    }
                }
            }
            return true;
        }
    }
}
