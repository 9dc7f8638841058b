using System;
using System.Collections.Generic;
using System.Drawing;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows.Controls;
using IxmeRa.UI.Windows.XML.Elements;

namespace IxmeRa.UI.Windows.Layouts
{
    /// <summary>
    /// Places child elements side by side across the whole row, Gap apart, each in a column of its
    /// own: columns of equal width (Even), or widths in proportion to the Width each child's
    /// definition gives (Proportional; a child without a width counts as 1). The row starts at the
    /// layout's LeftMargin, or at the bounds when it has none; a label stands above the row.
    /// </summary>
    public class HorizontalDistributeLayoutElement : LayoutElement
    {
        private const int Gap = 6;

        /// <summary>
        /// Left and width of each child's column, from the start of the row, found by Measure.
        /// </summary>
        private readonly Dictionary<Element, Rectangle> _columns = new Dictionary<Element, Rectangle>();
        private int _rowY, _rowHeight;

        public HorizontalDistributeLayoutElement(LayoutElement layout, HorizontalDistributeLayoutDefinition definition)
            : base(layout, definition)
        {
        }

        public HorizontalDistributeLayoutElement(LayoutDefinition definition, Expression visible, Expression enabled, Expression value)
            : base(definition, visible, enabled, value)
        {
        }

        public HorizontalDistributeLayoutDefinition Definition
        {
            get { return _definition as HorizontalDistributeLayoutDefinition; }
        }

        /// <summary>
        /// The share of the row the child at index i takes. The children stand in the order of the
        /// definition's Controls, so the child's definition is found by its index there.
        /// </summary>
        private int WeightOf(int i)
        {
            if (Definition == null || Definition.DistributionType != HorizontalDistributeLayoutDefinition.DistributionTypes.Proportional
                || Definition.Controls == null || i >= Definition.Controls.Length)
            {
                return 1;
            }
            ControlDefinition control = Definition.Controls[i] as ControlDefinition;
            return control != null && control.Width > 0 ? control.Width : 1;
        }

        private int RowLeft(Rectangle bounds)
        {
            int margin = Definition != null ? Definition.LeftMargin : 0;
            return Math.Max(bounds.X, margin);
        }

        protected internal override Size Measure(LayoutArgs layout, bool resized)
        {
            if (_requiresMeasure || resized || NeedToRemeasure)
            {
                Rectangle bounds = layout.BoundsWithRightMargin;
                _rowY = _labelControl != null ? layout.MeasureWithLabel(_labelControl, LayoutArgs.LabelPositions.Above).Height : 0;
                int available = Math.Max(0, bounds.Right - RowLeft(bounds));

                List<Element> children = new List<Element>();
                List<int> weights = new List<int>();
                int index = 0;
                foreach (Element e in this)
                {
                    if (e.IncludeInLayout)
                    {
                        children.Add(e);
                        weights.Add(WeightOf(index));
                    }
                    index++;
                }

                int totalWeight = 0;
                foreach (int w in weights)
                {
                    totalWeight += w;
                }
                int width = Math.Max(0, available - (children.Count > 1 ? (children.Count - 1) * Gap : 0));

                // Each column's right edge is rounded from the running share, so the columns fill
                // the row exactly.
                _columns.Clear();
                _rowHeight = 0;
                int before = 0;
                for (int i = 0; i < children.Count; i++)
                {
                    int left = (int)((long)width * before / totalWeight);
                    before += weights[i];
                    int right = (int)((long)width * before / totalWeight);
                    Size size = children[i].Measure(new LayoutArgs
                    {
                        Bounds = new Rectangle(0, 0, right - left, bounds.Height),
                        LabelPosition = LayoutArgs.LabelPositions.Inline,
                    }, true);
                    _columns[children[i]] = new Rectangle(left + i * Gap, 0, right - left, size.Height);
                    _rowHeight = Math.Max(_rowHeight, size.Height);
                }

                _measuredSize = children.Count == 0 || _rowHeight == 0
                    ? Size.Empty
                    : new Size(layout.Bounds.Width, _rowY + _rowHeight);
            }
            return base.Measure(layout, resized);
        }

        protected internal override bool Arrange(LayoutArgs layout)
        {
            base.Arrange(layout);

            using (DeferredLayout.SuspendLayouts(ContainerControl))
            {
                // As in HorizontalLayoutElement: the container is a little larger than the bounds
                // and the children are placed in its coordinates.
                Rectangle bounds = layout.BoundsWithRightMargin;
                ContainerControl.Bounds = bounds.InflateBy(_increaseGroupWidthBy, _increaseGroupHeightBy);
                int originX = _increaseGroupWidthBy + RowLeft(bounds) - bounds.X, originY = _increaseGroupHeightBy;

                if (_labelControl != null)
                {
                    new LayoutArgs { Bounds = bounds }.ArrangeWithLabel(_labelControl, LayoutArgs.LabelPositions.Above);
                }

                foreach (Element child in this)
                {
                    Rectangle column;
                    if (!child.IncludeInLayout || !_columns.TryGetValue(child, out column))
                    {
                        continue;
                    }
                    child.Arrange(new LayoutArgs
                    {
                        LabelPosition = LayoutArgs.LabelPositions.Inline,
                        Bounds = new Rectangle(originX + column.X, originY + _rowY + (_rowHeight - column.Height) / 2, column.Width, column.Height),
                        RemainingSpace = layout.RemainingSpace,
                    });
                }
            }
            return true;
        }
    }
}
