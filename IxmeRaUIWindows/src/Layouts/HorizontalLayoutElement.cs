using System;
using System.Collections.Generic;
using System.Drawing;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows.Controls;
using IxmeRa.UI.Windows.XML.Elements;

namespace IxmeRa.UI.Windows.Layouts
{
    /// <summary>
    /// Places child elements side by side, Gap apart, labels beside their controls. Children that
    /// take their own width keep it; those that fill share the width left over. The row starts
    /// after the layout's label (left of the margin) or at the margin.
    /// </summary>
    public class HorizontalLayoutElement : LayoutElement
    {
        protected enum Alignments
        {
            /// <summary>
            /// From the left, the filling children stretched to the right.
            /// </summary>
            Left,
            /// <summary>
            /// Against the right edge.
            /// </summary>
            Right,
            /// <summary>
            /// The first child at the left, the others against the right edge.
            /// </summary>
            LeftRight
        }

        /// <summary>
        /// Left of each child's bounds, from the start of the row, found by Measure.
        /// </summary>
        private readonly Dictionary<Element, int> _childX = new Dictionary<Element, int>();
        private int _labelWidth, _rowY, _rowHeight;

        public HorizontalLayoutElement(LayoutElement layout, HorizontalLayoutDefinition definition)
            : base(layout, definition)
        {
        }

        public HorizontalLayoutElement(LayoutDefinition definition, Expression visible, Expression enabled, Expression value)
            : base(definition, visible, enabled, value)
        {
        }

        protected HorizontalLayoutElement(LayoutElement layout, LayoutDefinition definition)
            : base(layout, definition)
        {
        }

        public HorizontalLayoutDefinition Definition
        {
            get { return _definition as HorizontalLayoutDefinition; }
        }

        protected virtual Alignments Alignment
        {
            get { return Alignments.Left; }
        }

        /// <summary>
        /// An omitted or 0 gap means 6 pixels.
        /// </summary>
        private int HorizontalGap
        {
            get { return Definition != null && Definition.Gap != 0 ? Definition.Gap : 6; }
        }

        private bool AlignTop
        {
            get { return Definition != null && Definition.AlignTop; }
        }

        private int LeftMarginOf(LayoutArgs layout)
        {
            LayoutDefinition definition = (LayoutDefinition)_definition;
            return definition.LeftMargin > 0 ? definition.LeftMargin : layout.LeftMargin;
        }

        protected internal override Size Measure(LayoutArgs layout, bool resized)
        {
            if (_requiresMeasure || resized || NeedToRemeasure)
            {
                Rectangle bounds = layout.BoundsWithRightMargin;
                _rowY = 0;
                _labelWidth = 0;
                if (_labelControl != null)
                {
                    // The row starts beside the label when it fits before the margin, else below it.
                    _labelWidth = layout.MeasureWithLabel(_labelControl, LayoutArgs.LabelPositions.Inline).Width;
                    if (bounds.X + _labelWidth > LeftMarginOf(layout))
                    {
                        _labelWidth = 0;
                        _rowY = layout.MeasureWithLabel(_labelControl, LayoutArgs.LabelPositions.Above).Height;
                    }
                }
                int available = Math.Max(0, bounds.Right - RowLeft(layout, bounds));

                List<Element> children = new List<Element>();
                foreach (Element e in this)
                {
                    if (e.IncludeInLayout)
                    {
                        children.Add(e);
                    }
                }

                // First every child is offered the whole row; those taking all of it fill.
                List<Element> filling = new List<Element>();
                int fixedWidth = 0;
                foreach (Element e in children)
                {
                    Size size = e.Measure(ChildArgs(0, available, bounds.Height), true);
                    if (size.Width >= available && available > 0)
                    {
                        filling.Add(e);
                    }
                    else
                    {
                        fixedWidth += size.Width;
                    }
                }
                int gaps = children.Count > 1 ? (children.Count - 1) * HorizontalGap : 0;
                if (filling.Count > 0)
                {
                    int share = Math.Max(0, (available - fixedWidth - gaps) / filling.Count);
                    foreach (Element e in filling)
                    {
                        e.Measure(ChildArgs(0, share, bounds.Height), true);
                    }
                }

                int total = gaps;
                _rowHeight = 0;
                foreach (Element e in children)
                {
                    total += e.MeasuredSize.Width;
                    _rowHeight = Math.Max(_rowHeight, e.MeasuredSize.Height);
                }

                // Left to right from the start of the row, or pushed against the right edge.
                _childX.Clear();
                int x = Alignment == Alignments.Right ? Math.Max(0, available - total) : 0;
                for (int i = 0; i < children.Count; i++)
                {
                    Element e = children[i];
                    if (Alignment == Alignments.LeftRight && i == 1)
                    {
                        int rest = total - children[0].MeasuredSize.Width - HorizontalGap;
                        x = Math.Max(x, available - rest);
                    }
                    _childX[e] = x;
                    x += e.MeasuredSize.Width + HorizontalGap;
                }

                _measuredSize = children.Count == 0 || _rowHeight == 0
                    ? Size.Empty
                    : new Size(layout.Bounds.Width, _rowY + _rowHeight);
            }
            return base.Measure(layout, resized);
        }

        /// <summary>
        /// Where the row starts: at the margin (LeftMargin is an x of the container, like the
        /// bounds), or after a label beside it.
        /// </summary>
        private int RowLeft(LayoutArgs layout, Rectangle bounds)
        {
            return Math.Max(bounds.X + _labelWidth, _rowY > 0 ? bounds.X : Math.Max(bounds.X, LeftMarginOf(layout)));
        }

        private LayoutArgs ChildArgs(int x, int width, int height)
        {
            return new LayoutArgs
            {
                Bounds = new Rectangle(x, 0, width, height),
                LabelPosition = LayoutArgs.LabelPositions.Inline,
            };
        }

        protected internal override bool Arrange(LayoutArgs layout)
        {
            base.Arrange(layout);

            using (DeferredLayout.SuspendLayouts(ContainerControl))
            {
                // As in VerticalLayoutElement: the container is a little larger than the bounds
                // and the children are placed in its coordinates.
                Rectangle bounds = layout.BoundsWithRightMargin;
                ContainerControl.Bounds = bounds.InflateBy(_increaseGroupWidthBy, _increaseGroupHeightBy);
                int originX = _increaseGroupWidthBy + RowLeft(layout, bounds) - bounds.X, originY = _increaseGroupHeightBy;

                if (_labelControl != null)
                {
                    // The label stands in the layout's own layout, beside or above the row.
                    LayoutArgs labelLayout = new LayoutArgs { Bounds = bounds };
                    labelLayout.ArrangeWithLabel(_labelControl, _rowY > 0 ? LayoutArgs.LabelPositions.Above : LayoutArgs.LabelPositions.Inline);
                    if (_rowY == 0)
                    {
                        _labelControl.Top = bounds.Y + Math.Max(0, (_rowHeight - _labelControl.Height) / 2);
                    }
                }

                foreach (Element child in this)
                {
                    int x;
                    if (!child.IncludeInLayout || !_childX.TryGetValue(child, out x))
                    {
                        continue;
                    }
                    Size size = child.MeasuredSize;
                    // Shorter children are centred on the row unless aligned to its top.
                    int dy = AlignTop ? 0 : (_rowHeight - size.Height) / 2;
                    child.Arrange(new LayoutArgs
                    {
                        LabelPosition = LayoutArgs.LabelPositions.Inline,
                        Bounds = new Rectangle(originX + x, originY + _rowY + dy, size.Width, size.Height),
                        RemainingSpace = layout.RemainingSpace,
                    });
                }
            }
            return true;
        }
    }
}
