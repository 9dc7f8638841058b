/*
 * Gives the grouped navigation bar an Office 2007 look by mapping each element and its state
 * (normal, hovered, pressed, popup open, expanded) to a Glyph that a concrete theme supplies, then
 * rendering that glyph over the element's client rectangle. Private selector methods make the
 * choice, so painting and measuring the same element, such as the expand button, see the same
 * glyph. The theme's paddings, splitter and border sizes are fixed constants here. The group
 * header is laid out with the expand button pinned right, and the image and title fill the rest
 * from the left.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui
{
    /// <summary>
    /// Define pint manager for office 2007 style for all navigation bar elements.
    /// </summary>
    public abstract class GroupedNavigationBarPaintManagerOffice2007ThemeBase : GroupedNavigationBarPaintManagerBase
    {
        #region Painting
        // GroupedNavigationBar
        /// <summary>
        /// Outlook
        /// </summary>
        protected abstract Glyph OutlookIconBarBackgroundGlyph { get; }
        /// <summary>
        /// The glyph covers the whole client rectangle; most backgrounds below follow the same
        /// Render pattern.
        /// </summary>
        public override void PaintOutlookIconBarBackground(NavigationBarOutlookIconBar control, Graphics g)
        {
            OutlookIconBarBackgroundGlyph.Render(control, g, control.ClientRectangle);
        }

        /// <summary>
        /// One pixel left, right and bottom, no top padding.
        /// </summary>
        public override Padding GetOutlookIconBarPadding(NavigationBarOutlookIconBar control)
        {
            return new Padding(1, 0, 1, 1);
        }

        /// <summary>
        /// Depends on UseLargeGroupHeaderImage: small images get 4 pixels on each side, large
        /// images 2.
        /// </summary>
        public override Padding GetOutlookIconBarHeaderButtonPadding(NavigationBarOutlookIconBar control)
        {
            if (!control.UseLargeGroupHeaderImage)
            {
                return new Padding(4, 4, 4, 4);
            }
            else
            {
                return new Padding(2);
            }
        }
        // ~GroupedNavigationBar

        /// <summary>
        /// Header
        /// </summary>
        protected abstract Glyph GroupHeaderBackgroundNormalGlyph { get; }
        protected abstract Glyph GroupHeaderBackgroundHoveredGlyph { get; }
        protected abstract Glyph GroupHeaderBackgroundPressedGlyph { get; }
        protected abstract Glyph GroupHeaderBackgroundPressedHoveredGlyph { get; }

        // Outlook group header background
        protected abstract Glyph OutlookGroupHeaderBackgroundNormalGlyph { get; }
        protected abstract Glyph OutlookGroupHeaderBackgroundHoveredGlyph { get; }
        protected abstract Glyph OutlookGroupHeaderBackgroundPressedGlyph { get; }
        protected abstract Glyph OutlookGroupHeaderBackgroundPressedHoveredGlyph { get; }

        /// <summary>
        /// Outlook mode and every other mode use separate glyph sets, and within each, pressed and
        /// hovered combine into four states. For example, an expanded, hovered header in Outlook
        /// mode gets OutlookGroupHeaderBackgroundPressedHoveredGlyph. IsHeaderPressed is false in
        /// Windows mode, so the pressed glyphs are never chosen there.
        /// </summary>
        private Glyph GetGroupHeaderBackgroundGlyph(NavigationBarGroupHeader header)
        {
            if (header.Group.GroupedNavigationBar.BehaviorMode == GroupedNavigationBarBehaviorMode.Outlook)
            {
                if (GroupedNavigationBarPaintManagerBase.IsHeaderPressed(header.Group))
                    return header.Hovered ? OutlookGroupHeaderBackgroundPressedHoveredGlyph : OutlookGroupHeaderBackgroundPressedGlyph;
                else
                    return header.Hovered ? OutlookGroupHeaderBackgroundHoveredGlyph : OutlookGroupHeaderBackgroundNormalGlyph;
            }
            else
            {
                if (GroupedNavigationBarPaintManagerBase.IsHeaderPressed(header.Group))
                    return header.Hovered ? GroupHeaderBackgroundPressedHoveredGlyph : GroupHeaderBackgroundPressedGlyph;
                else
                    return header.Hovered ? GroupHeaderBackgroundHoveredGlyph : GroupHeaderBackgroundNormalGlyph;
            }
        }

        public override void PaintGroupHeaderBackground(NavigationBarGroupHeader header, Graphics g)
        {
            GetGroupHeaderBackgroundGlyph(header).Render(header, g, header.ClientRectangle);
        }

        public override void PaintGroupHeaderExpandButton(NavigationBarGroupHeaderExpandButton button, Graphics g)
        {
            GetGroupHeaderExpandButtonGlyph(button).Render(button, g, button.ClientRectangle);
        }
        protected abstract Glyph GroupHeaderExpandButtonCollapsedGlyph { get; }
        protected abstract Glyph GroupHeaderExpandButtonExpandedGlyph { get; }
        /// <summary>
        /// The expand button glyph follows only the group's expanded state, not hover.
        /// </summary>
        private Glyph GetGroupHeaderExpandButtonGlyph(NavigationBarGroupHeaderExpandButton button)
        {
            return button.Header.Group.Expanded ? GroupHeaderExpandButtonExpandedGlyph : GroupHeaderExpandButtonCollapsedGlyph;
        }
        /// <summary>
        /// 3 pixels per side, added to the glyph size in MeasureGroupHeaderExpandButton.
        /// </summary>
        protected virtual Padding GetGroupHeaderExpandButtonPadding(NavigationBarGroupHeaderExpandButton button)
        {
            return new Padding(3);
        }

        /// <summary>
        /// Right-aligns the button inside the header's right padding and centers it vertically: a
        /// 200x26 header, right padding 3 and a 14x14 button give bounds at (183,6). When the bar
        /// needs no expand button, the button gets empty bounds and so zero width.
        /// </summary>
        public override void LayoutGroupHeaderExpandButton(NavigationBarGroupHeader header, NavigationBarGroupHeaderExpandButton button)
        {
            if (!header.Group.GroupedNavigationBar.NeedToDisplayExpandButton(header.Group))
            {
                button.Bounds = Rectangle.Empty;
                return;
            }

            var preferredSize = button.PreferredSize;

            button.Bounds = new Rectangle(
                new Point(
                    header.Width - GroupHeaderPadding.Right - preferredSize.Width,
                    (header.Height - preferredSize.Height) / 2
                ),
                preferredSize);

            return;
        }

        /// <summary>
        /// Works on a shrinking rectangle: the padding is removed, the expand button width plus
        /// spacing is cut off the right, the image is drawn at the left and cut off, and the title
        /// gets what remains. With the 200x26 header, 14-pixel button and 16x16 image, the padding
        /// gives X=5, Y=3, W=192, H=20; the button takes 18 for W=174; the image lands at (5,5),
        /// then X=25, W=154.
        /// </summary>
        public override void PaintGroupHeaderForeground(NavigationBarGroupHeader header, Graphics g)
        {
            var clientRectangle = header.ClientRectangle;
            // Keeps the unpadded rectangle for the line drawn along the header's bottom edge.
            var preBackgroundClientRectangle = clientRectangle;

            // Left, Right, Top and Bottom padding
            var padding = GroupHeaderPadding;
            clientRectangle.X += padding.Left;
            clientRectangle.Width -= padding.Horizontal;
            clientRectangle.Y += padding.Top;
            clientRectangle.Height -= padding.Vertical;

            // Autoshrink ElementWidth accoring to width of both images
            int elementsFullWidth = header.ExpandButton.Width + GroupHeaderElementsSpacing;
            // Reserved even when the button has empty bounds, in which case only the 4-pixel
            // spacing is removed.
            clientRectangle.Width -= elementsFullWidth;

            var img = GetGroupHeaderImage(header.Group);
            if (img != null)
            {
                g.DrawImage(img, new Rectangle(
                    new Point(
                        clientRectangle.X,
                        clientRectangle.Y + (clientRectangle.Height - img.Height) / 2
                        ),
                    img.Size
                    ));


                // Reuses elementsFullWidth for the image's share, so the title starts 4 pixels
                // after the image.
                elementsFullWidth = img.Width + GroupHeaderElementsSpacing;

                clientRectangle.X += elementsFullWidth;
                clientRectangle.Width -= elementsFullWidth;
            }

            if (!string.IsNullOrEmpty(header.Group.Title))
            {
                var titleTextSize = GetGroupHeaderTitleTextSize(header.Group);

                // Moves the top down to center the title: with H=20 and a 13-pixel title, Y goes
                // from 3 to 6. Only Y changes; Height stays 20.
                clientRectangle.Y += (clientRectangle.Height - titleTextSize.Height) / 2;

                var groupedNavigationBar = header.Group.GroupedNavigationBar;

                // A non-transparent GroupHeaderColor recolors the text, raises it one pixel and
                // adds a line of that color across the header's bottom row. Transparent means the
                // theme's GroupHeaderTextColor is used and no line is drawn.
                if(GroupedNavigationBar.GroupHeaderColor != System.Drawing.Color.Transparent)
                    clientRectangle.Y = clientRectangle.Y - 1;

                // The format value gains its lowest bit when CenterGroupHeadersText is set.
                GdiUtilities.DrawText(
                    header, g,
                    clientRectangle,
                    groupedNavigationBar.GroupHeaderNativeFont.FontHandle,
                    GroupedNavigationBar.GroupHeaderColor == System.Drawing.Color.Transparent ? GroupHeaderTextColor : GroupedNavigationBar.GroupHeaderColor,
                    0x8004 | (groupedNavigationBar.CenterGroupHeadersText ? 0x1 : 0),
                    header.Group.Title
                    );

                if (GroupedNavigationBar.GroupHeaderColor != System.Drawing.Color.Transparent)
                {
                    using (var pen = new Pen(GroupedNavigationBar.GroupHeaderColor))
                    {
                        // Bottom - 1 is the last pixel row inside the unpadded rectangle; the line
                        // runs from its left edge to Right.
                        g.DrawLine(pen, preBackgroundClientRectangle.X, preBackgroundClientRectangle.Bottom - 1, preBackgroundClientRectangle.Right, preBackgroundClientRectangle.Bottom - 1);
                    }
                }
            }
        }
        /// <summary>
        /// Title color used when GroupedNavigationBar.GroupHeaderColor is Transparent.
        /// </summary>
        protected abstract Color GroupHeaderTextColor { get; }

        /// <summary>
        /// Glyph desired size plus 3 pixels per side, so an 8x8 glyph measures 14x14. The glyph
        /// follows the expanded state, so the size changes on expand or collapse if the theme's two
        /// glyphs differ in size.
        /// </summary>
        public override Size MeasureGroupHeaderExpandButton(NavigationBarGroupHeaderExpandButton button, Graphics g)
        {
            return GetGroupHeaderExpandButtonGlyph(button).DesiredSize + GetGroupHeaderExpandButtonPadding(button).Size;
        }

        // Outlook headers splitter
        protected abstract Glyph OutlookHeadersSplitterBackgroundGlyph { get; }
        protected abstract Glyph OutlookHeadersSplitterGripperGlyph { get; }

        /// <summary>
        /// The background fills the splitter, then the gripper is drawn at its desired size and
        /// centered: a 200x8 splitter and a 30x4 gripper put it at (85,2) from the client origin.
        /// </summary>
        public override void PaintOutlookHeadersSplitter(NavigationBarOutlookHeadersSplitter control, Graphics g)
        {
            var clientRectangle = control.ClientRectangle;

            OutlookHeadersSplitterBackgroundGlyph.Render(control, g, clientRectangle);

            // Gripper
            var gripperGlyph = OutlookHeadersSplitterGripperGlyph;
            var gripperSize = gripperGlyph.DesiredSize;

            gripperGlyph.Render(control, g, new Rectangle(
                new Point(
                    clientRectangle.Left + (clientRectangle.Width - gripperSize.Width) / 2,
                    clientRectangle.Top + (clientRectangle.Height - gripperSize.Height) / 2
                    ),
                gripperSize
                ));
        }

        /// <summary>
        /// Caption
        /// </summary>
        protected abstract Glyph CaptionBackgroundGlyph { get; }
        public override void PaintCaptionBackground(NavigationBarCaption control, Graphics g)
        {
            CaptionBackgroundGlyph.Render(control, g, control.ClientRectangle);
        }

        /// <summary>
        /// Outlook icon bar header
        /// </summary>
        protected abstract Glyph OutlookIconBarHeaderButtonBackgroundNormalGlyph { get; }
        protected abstract Glyph OutlookIconBarHeaderButtonBackgroundHoveredGlyph { get; }
        protected abstract Glyph OutlookIconBarHeaderButtonBackgroundPressedGlyph { get; }
        protected abstract Glyph OutlookIconBarHeaderButtonBackgroundPressedHoveredGlyph { get; }

        /// <summary>
        /// Same four-state choice as the group header; pressed means the button's group passes
        /// IsHeaderPressed.
        /// </summary>
        private Glyph GetOutlookIconBarHeaderButtonBackgroundGlyph(NavigationBarOutlookIconBarHeaderButton control)
        {
            if (GroupedNavigationBarPaintManagerBase.IsHeaderPressed(control.Group))
                return control.Hovered ? OutlookIconBarHeaderButtonBackgroundPressedHoveredGlyph : OutlookIconBarHeaderButtonBackgroundPressedGlyph;
            else
                return control.Hovered ? OutlookIconBarHeaderButtonBackgroundHoveredGlyph : OutlookIconBarHeaderButtonBackgroundNormalGlyph;
        }

        public override void PaintOutlookIconBarHeaderButtonBackground(NavigationBarOutlookIconBarHeaderButton control, Graphics g)
        {
            GetOutlookIconBarHeaderButtonBackgroundGlyph(control).Render(control, g, control.ClientRectangle);
        }

        /// <summary>
        /// Navigation Bar
        /// </summary>
        protected abstract Glyph NavigationBarBackgroundGlyph { get; }
        public override void PaintNavigationBarBackground(GroupedNavigationBar control, Graphics g)
        {
            NavigationBarBackgroundGlyph.Render(control, g, control.ClientRectangle);
        }

        /// <summary>
        /// One pixel of border on every side.
        /// </summary>
        public override Padding GetNavigationBarBorderSize(GroupedNavigationBar control, Graphics g)
        {
            return new Padding(1);
        }

        #region NavigationBarOutlookIconBarDropDown
        protected abstract Glyph OutlookIconBarDropDownBackgroundNormalGlyph { get; }
        protected abstract Glyph OutlookIconBarDropDownBackgroundHoveredGlyph { get; }
        protected abstract Glyph OutlookIconBarDropDownBackgroundPressedGlyph { get; }

        /// <summary>
        /// An open popup always shows the pressed glyph whether hovered or not; hover matters only
        /// while the popup is closed.
        /// </summary>
        private Glyph GetOutlookIconBarDropDownBackgroundGlyph(NavigationBarOutlookIconBarDropDown control)
        {
            if (control.IsPopupOpen)
                return OutlookIconBarDropDownBackgroundPressedGlyph;
            else
                return control.Hovered ? OutlookIconBarDropDownBackgroundHoveredGlyph : OutlookIconBarDropDownBackgroundNormalGlyph;
        }
        public override void PaintNavigationBarOutlookIconBarDropDownBackground(NavigationBarOutlookIconBarDropDown control, Graphics g)
        {
            GetOutlookIconBarDropDownBackgroundGlyph(control).Render(control, g, control.ClientRectangle);
        }

        protected abstract Glyph NavigationBarOutlookIconBarDropDownForegroundGlyph { get; }
        public override void PaintNavigationBarOutlookIconBarDropDownForeground(NavigationBarOutlookIconBarDropDown control, Graphics g)
        {
            NavigationBarOutlookIconBarDropDownForegroundGlyph.Render(control, g, control.ClientRectangle);
        }

        /// <summary>
        /// 5 pixels left and right and 6 top and bottom, adding 10x12 to the glyph size.
        /// </summary>
        public virtual Padding GetOutlookIconBarDropDownPadding(NavigationBarOutlookIconBarDropDown control)
        {
            return new Padding(5, 6, 5, 6);
        }

        public override Size MeasureNavigationBarOutlookIconBarDropDown(NavigationBarOutlookIconBarDropDown control, Graphics g)
        {
            // The size comes from the foreground glyph only, so a 7x4 glyph gives 17x16; the
            // background glyph is rendered over whatever client rectangle results.
            return this.NavigationBarOutlookIconBarDropDownForegroundGlyph.DesiredSize + GetOutlookIconBarDropDownPadding(control).Size;
        }
        #endregion

        #region NavigationBarCaptionMinimizeButton
        protected abstract Glyph MinimizeButtonBackgroundNormalGlyph { get; }
        protected abstract Glyph MinimizeButtonBackgroundHoveredGlyph { get; }

        /// <summary>
        /// Caption buttons have only normal and hovered states, no pressed one.
        /// </summary>
        private Glyph GetMinimizeButtonBackgroundGlyph(NavigationBarCaptionMinimizeButton control)
        {
            return control.Hovered ? MinimizeButtonBackgroundHoveredGlyph : MinimizeButtonBackgroundNormalGlyph;
        }

        public override void PaintNavigationBarMinimizeButtonBackground(NavigationBarCaptionMinimizeButton control, Graphics g)
        {
            GetMinimizeButtonBackgroundGlyph(control).Render(control, g, control.ClientRectangle);
        }
        #endregion

        #region NavigationBarCaptionCloseButton
        protected abstract Glyph CloseButtonBackgroundNormalGlyph { get; }
        protected abstract Glyph CloseButtonBackgroundHoveredGlyph { get; }

        private Glyph GetCloseButtonBackgroundGlyph(NavigationBarCaptionCloseButton control)
        {
            return control.Hovered ? CloseButtonBackgroundHoveredGlyph : CloseButtonBackgroundNormalGlyph;
        }

        public override void PaintNavigationBarCloseButtonBackground(NavigationBarCaptionCloseButton control, Graphics g)
        {
            GetCloseButtonBackgroundGlyph(control).Render(control, g, control.ClientRectangle);
        }
        #endregion

        #region NavigationBarOutlookMinimizedContentDropDown
        /// <summary>
        /// Same rule as the icon bar drop-down: an open popup wins over hover.
        /// </summary>
        private Glyph GetMinimizedContentDropDownBackgroundGlyph(NavigationBarOutlookMinimizedContentDropDown control)
        {
            if (control.IsPopupOpen)
                return MinimizedContentDropDownBackgroundPressedGlyph;
            else
                return control.Hovered ? MinimizedContentDropDownBackgroundHoveredGlyph : MinimizedContentDropDownBackgroundNormalGlyph;
        }
        
        public override void PaintNavigationBarMinimizedContentDropDownBackground(NavigationBarOutlookMinimizedContentDropDown control, Graphics g)
        {
            GetMinimizedContentDropDownBackgroundGlyph(control).Render(control, g, control.ClientRectangle);
        }

        protected abstract Glyph MinimizedContentDropDownBackgroundNormalGlyph { get; }
        protected abstract Glyph MinimizedContentDropDownBackgroundHoveredGlyph { get; }
        protected abstract Glyph MinimizedContentDropDownBackgroundPressedGlyph { get; }
        #endregion

        #region NavigationBarOutlookMinimizedContentPopupChildControl
        protected abstract Glyph MinimizedContentPopupChildControlBackgroundGlyph { get; }

        public override void PaintNavigationBarMinimizedContentPopupChildControlBackground(NavigationBarOutlookMinimizedContentPopupChildControl control, Graphics g)
        {
            MinimizedContentPopupChildControlBackgroundGlyph.Render(control, g, control.ClientRectangle);
        }

        /// <summary>
        /// 5 pixels left, top and bottom, and no right padding.
        /// </summary>
        public override Padding GetNavigationBarMinimizedContentPopupChildControlPadding(NavigationBarOutlookMinimizedContentPopupChildControl control, Graphics g)
        {
            return new Padding(5, 5, 0, 5);
        }
        #endregion

        #region NavigationBarOutlookMinimizedContentPopupHResizer
        protected abstract Glyph MinimizedContentPopupHResizerBackgroundGlyph { get; }
        
        public override void PaintNavigationBarMinimizedContentPopupHResizerBackground(NavigationBarOutlookMinimizedContentPopupHResizer control, Graphics g)
        {
            MinimizedContentPopupHResizerBackgroundGlyph.Render(control, g, control.ClientRectangle);
        }

        /// <summary>
        /// A fixed 5-pixel width whatever the control or Graphics.
        /// </summary>
        public override int MeasureNavigationBarMinimizedContentPopupHResizerWidth(NavigationBarOutlookMinimizedContentPopupHResizer control, Graphics g)
        {
            return 5;
        }
        #endregion

        #region NavigationBar heights
        /// <summary>
        /// Fixed heights for this theme: an 8-pixel splitter and, below, a 1-pixel upper border
        /// line.
        /// </summary>
        public override int MeasureOutlookHeadersSplitterHeight(GroupedNavigationBar control)
        {
            return 8;
        }

        public override int MeasureGroupHeaderUpperBorderLineHeight(GroupedNavigationBar control)
        {
            return 1;
        }
        #endregion

        #region Group header border line
        protected abstract Glyph GroupHeaderUpperBorderLineGlyph { get; }
        /// <summary>
        /// Renders the line glyph over the whole border control.
        /// </summary>
        public override void PaintGroupHeaderUpperBorderLine(NavigationBarGroupHeaderUpperBorderLine control, Graphics g)
        {
            GroupHeaderUpperBorderLineGlyph.Render(control, g, control.ClientRectangle);
        }
        #endregion
        #endregion
    }
}
