/*
 * Stacks its children from top to bottom inside the container panel, with a gap between them and
 * an optional label above. Measure adds up the children's measured heights plus gaps and uses the
 * full available width; Arrange then reads those measured sizes, so it has to follow Measure.
 * While arranging, ruled separators are held back: a ruled separator is shown only when a later
 * visible child follows it, so rules never lead and never trail. A nested vertical layout marked
 * AnchorToBottom is pinned to the bottom of the area when it fits below the running position.
 */
using System.Drawing;
using System.Windows.Forms;
using IxmeRa.Stdlib.CodeGenerator;
using IxmeRa.Stdlib.GDI;
using IxmeRa.UI.Windows.Controls;
using IxmeRa.UI.Windows.Elements;
using IxmeRa.UI.Windows.XML.Elements;
using IxmeRa.Stdlib;

namespace IxmeRa.UI.Windows.Layouts {

    public class VerticalLayoutElement : LayoutElement {

        public VerticalLayoutElement(LayoutElement layout, VerticalLayoutDefinition definition) 
            : base(layout, definition) {
        }

        public VerticalLayoutElement(LayoutDefinition definition, Expression visible, Expression enabled, Expression value) 
            : base(definition, visible, enabled, value) {
        }

        /// <summary>
        /// Gives the same definition object as the base property, cast to the vertical type, so
        /// vertical-only settings such as Gap and AnchorToBottom can be read.
        /// </summary>
        public VerticalLayoutDefinition Definition {
            get { return (VerticalLayoutDefinition) _definition; }
        }

        private int VerticalGap {
            get {
                // A Gap of 0 means the default of 2, so a zero gap cannot be set; for example, Gap
                // 5 gives 5 and an absent Gap gives 2.
                return Definition.Gap != 0
                    ? Definition.Gap
                    : 2;
            }
        }

        protected internal override Size Measure(LayoutArgs layout, bool resized) {
            // Measurement is skipped unless it was requested, the size changed or no bounds exist
            // yet; otherwise the previous _measuredSize is kept.
            if (_requiresMeasure || resized || NeedToRemeasure) {

                int fullWidth = 0;
                // Height starts below the label, so children are measured as starting under it.
                int fullHeight = _labelControl == null
                    ? 0
                    : layout.MeasureWithLabel(_labelControl, LayoutArgs.LabelPositions.Above).Height;

                foreach (Element e in this) {
                    if (e.IncludeInLayout) {
                        // Each child gets the full width and the height left below what is already
                        // stacked. A forced remeasure of this layout also forces each child to
                        // remeasure.
                        e.Measure(new LayoutArgs {
                            LabelPosition = LabelPosition,
                            Bounds = new Rectangle(0, fullHeight, layout.Bounds.Width, layout.Bounds.Height - fullHeight),
                            LeftMargin = Definition.LeftMargin > 0 ? Definition.LeftMargin : layout.LeftMargin,
                            RightMargin = layout.RightMargin,
                        }, resized || NeedToRemeasure);
                        // A child with an empty measured size adds neither height nor a gap.
                        if (!e.MeasuredSize.IsEmpty) {
                            fullWidth = System.Math.Max(fullWidth, e.MeasuredSize.Width);
                            fullHeight += e.MeasuredSize.Height + VerticalGap;
                        }
                    }
                }

                // Remove the gap after the last element
                _measuredSize = new Size(
                    layout.Bounds.Width,
                    fullHeight > 0
                        ? fullHeight - VerticalGap
                        : 0
                    );
            }

            return base.Measure(layout, resized);
        }

        private LayoutArgs.LabelPositions LabelPosition {
            get {
                // Only the inline setting puts child labels inline with a margin; any other value
                // gives child labels no position.
                return Definition.LabelPosition == VerticalLayoutDefinition.LabelPositions.inline
                    ? LayoutArgs.LabelPositions.InlineWithMargin
                    : LayoutArgs.LabelPositions.None;
            }
        }

        protected internal override bool Arrange(LayoutArgs layout) {
            base.Arrange(layout);

            using (DeferredLayout.SuspendLayouts(ContainerControl)) {

                // Kept so that the shift caused by the label can be turned into a y relative to
                // the container.
                int originalY = layout.Bounds.Y;

                Rectangle panelBounds = layout.BoundsWithRightMargin.InflateBy(_increaseGroupWidthBy, _increaseGroupHeightBy);
                // When the subclass cannot set the bounds, only the size is applied and the
                // panel's position is left alone.
                if (CanSetContainerBounds) {
                    ContainerControl.Bounds = panelBounds;
                } else {
                    ContainerControl.Size = panelBounds.Size;
                }

                int x, y;
                // True until the first non-blank child is placed; ruled separators seen while it
                // is true are hidden outright.
                bool firstBlankRemoved = true;

                if (_labelControl != null) {
                    LayoutArgs labelLayout = new LayoutArgs {
                        Bounds = layout.Bounds.ShrinkBy(layout.LeftMargin - _increaseGroupWidthBy, 0, 0, 0)
                    };
                    labelLayout.ArrangeWithLabel(_labelControl, LayoutArgs.LabelPositions.Above);
                    layout.Bounds.Y = labelLayout.Bounds.Y + 2;
                    layout.Bounds.Height = labelLayout.Bounds.Height - 2;
                }


                if (CanSetContainerBounds) {
                    x = _increaseGroupWidthBy;
                    // Child positions are relative to the panel, so they are offset by the label
                    // shift and by AutoScrollPosition.Y, which WinForms reports as zero or
                    // negative. With no label and a panel scrolled down 40, y is 1 - 40 = -39.
                    y = layout.Bounds.Y - originalY + ContainerControl.AutoScrollPosition.Y + 1;
                } else {
                    x = layout.Bounds.X;
                    y = layout.Bounds.Y;
                }

                // The pending ruled separator, shown only when a later non-blank child is placed.
                // Of several rules in a row only the last is shown, and a rule with nothing after
                // it stays hidden.
                Element lastBlank = null;

                foreach (Element child in this) {

                    // Only a SeparatorElement with Rule set is treated as a blank; separators
                    // without a rule are laid out like any other child.
                    bool blank = child is SeparatorElement && ((SeparatorElement) child).Definition.Rule;

                    if (blank && firstBlankRemoved) {
                        // A leading rule is hidden even when it is not included in the layout.
                        child.SetControlVisibility(false);
                        continue;
                    }

                    if (!child.IncludeInLayout) {
                        continue;
                    }
                    Size size = child.MeasuredSize;

                    // A child with an empty size is skipped without a gap, and a ruled separator
                    // of empty size is never tracked as pending.
                    if (!size.IsEmpty) {
                        if (blank) {
                            lastBlank = child;
                            child.SetControlVisibility(false);
                        } else {

                            if (lastBlank != null) {
                                // The pending rule is placed at the current y with its measured
                                // size, and y moves past it and one gap before the child is
                                // placed.
                                lastBlank.SetControlVisibility(true);
                                Size blankSize = lastBlank.MeasuredSize;
                                lastBlank.Arrange(new LayoutArgs {
                                    Bounds = new Rectangle(x, y, blankSize.Width, blankSize.Height),
                                    LeftMargin = (Definition.LeftMargin > 0 ? Definition.LeftMargin : layout.LeftMargin),
                                    RemainingSpace = layout.RemainingSpace
                                });
                                y += blankSize.Height + VerticalGap;
                                lastBlank = null;
                            }

                            bool anchorToBottom = false;
                            if (child is VerticalLayoutElement) {
                                // Applies only to nested vertical layouts, and only when the
                                // child's top at the bottom position would still lie below the
                                // running y.
                                anchorToBottom =
                                    ((VerticalLayoutElement) child).Definition.AnchorToBottom &&
                                    layout.Bounds.Bottom - size.Height > y;
                            }
                            if (anchorToBottom) {
                                child.Arrange(new LayoutArgs {
                                    LabelPosition = LabelPosition,
                                    Bounds = new Rectangle(x, layout.Bounds.Bottom - size.Height - 10, size.Width, size.Height),
                                    LeftMargin = (Definition.LeftMargin > 0 ? Definition.LeftMargin : layout.LeftMargin),
                                    RemainingSpace = layout.RemainingSpace,
                                    RightMargin = layout.RightMargin,
                                });
                                // The anchored child does not advance y; the layout bounds are
                                // changed with InflateBy(0, -height) instead, so later anchoring
                                // tests use the changed bounds.
                                layout.Bounds = layout.Bounds.InflateBy(0, -size.Height);
                            } else {
                                child.Arrange(new LayoutArgs {
                                    LabelPosition = LabelPosition,
                                    Bounds = new Rectangle(x, y, size.Width, size.Height),
                                    LeftMargin = (Definition.LeftMargin > 0 ? Definition.LeftMargin : layout.LeftMargin),
                                    RemainingSpace = layout.RemainingSpace,
                                    RightMargin = layout.RightMargin,
                                });
                                y += size.Height + VerticalGap;
                            }
                            // Once a real child is placed, later rules become pending instead of
                            // being hidden outright.
                            firstBlankRemoved = false;
                        }
                    }
                }
            }

            // Always reports true, whatever was placed.
            return true;
        }

        protected virtual bool CanSetContainerBounds {
            // Subclasses return false to have Arrange only resize the container and take child
            // positions from the layout bounds.
            get { return true; }
        }
    }
}
