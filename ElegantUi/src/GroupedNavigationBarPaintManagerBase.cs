/*
 * Supplies the theme-independent part of the grouped navigation bar painter. It declares abstract
 * hooks for every background, glyph, color and padding a theme must provide. It also implements
 * the shared measuring and foreground painting of group headers, caption text, caption buttons and
 * the vertical title of the minimized drop-down. Measuring and painting go through the same
 * helpers (GetGroupHeaderImage, GetGroupHeaderTitleTextSize, GetMinimizeButtonImage), so both pick
 * the same image and title for an element. The class holds no mutable state, and Dispose does
 * nothing.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui
{
    /// <summary>
    /// Theme subclasses must supply every abstract painter and resource below; the virtual members
    /// let them change header padding, image choice and measuring.
    /// </summary>
    public abstract class GroupedNavigationBarPaintManagerBase : IGroupedNavigationBarPaintManager
    {
        #region Constants
        /// <summary>
        /// Gap in pixels between image, title and expand button in a group header.
        /// </summary>
        protected const int GroupHeaderElementsSpacing = 4;
        #endregion

        #region Painting
        public abstract void PaintGroupHeaderBackground(NavigationBarGroupHeader header, Graphics g);
        public abstract void PaintGroupHeaderForeground(NavigationBarGroupHeader header, Graphics g);

        public abstract int MeasureGroupHeaderUpperBorderLineHeight(GroupedNavigationBar control);
        public abstract void PaintGroupHeaderUpperBorderLine(NavigationBarGroupHeaderUpperBorderLine control, Graphics g);

        public abstract void PaintGroupHeaderExpandButton(NavigationBarGroupHeaderExpandButton button, Graphics g);
        public abstract void LayoutGroupHeaderExpandButton(NavigationBarGroupHeader header, NavigationBarGroupHeaderExpandButton button);
        public abstract Size MeasureGroupHeaderExpandButton(NavigationBarGroupHeaderExpandButton button, Graphics g);

        public abstract void PaintOutlookIconBarHeaderButtonBackground(NavigationBarOutlookIconBarHeaderButton control, Graphics g);

        public abstract void PaintNavigationBarBackground(GroupedNavigationBar control, Graphics g);
        public abstract Padding GetNavigationBarBorderSize(GroupedNavigationBar control, Graphics g);

        // Outlook headers splitter
        public abstract int MeasureOutlookHeadersSplitterHeight(GroupedNavigationBar control);
        public abstract void PaintOutlookHeadersSplitter(NavigationBarOutlookHeadersSplitter control, Graphics g);

        // Caption
        public abstract void PaintCaptionBackground(NavigationBarCaption control, Graphics g);

        // Outlook icon bar header
        public abstract void PaintOutlookIconBarBackground(NavigationBarOutlookIconBar control, Graphics g);
        /// <summary>
        /// Text color that PaintCaptionText passes to GdiUtilities.DrawText.
        /// </summary>
        protected abstract Color CaptionTextColor { get; }
        public abstract Padding GetOutlookIconBarPadding(NavigationBarOutlookIconBar control);
        public abstract Padding GetOutlookIconBarHeaderButtonPadding(NavigationBarOutlookIconBar control);

        // Outlook icon bar drop down
        public abstract void PaintNavigationBarOutlookIconBarDropDownBackground(NavigationBarOutlookIconBarDropDown control, Graphics g);
        public abstract void PaintNavigationBarOutlookIconBarDropDownForeground(NavigationBarOutlookIconBarDropDown control, Graphics g);
        public abstract Size MeasureNavigationBarOutlookIconBarDropDown(NavigationBarOutlookIconBarDropDown control, Graphics g);

        // Minimize button
        public abstract void PaintNavigationBarMinimizeButtonBackground(NavigationBarCaptionMinimizeButton control, Graphics g);
        /// <summary>
        /// GetMinimizeButtonImage chooses between the left and right images from the configured
        /// direction, flipped while the bar is minimized; MinimizeButtonPadding is added to the
        /// image size when measuring and offsets the image when drawing.
        /// </summary>
        protected abstract Image MinimizeButtonLeftImage { get; }
        protected abstract Image MinimizeButtonRightImage { get; }
        protected abstract Padding MinimizeButtonPadding { get; }

        // Close button
        public abstract void PaintNavigationBarCloseButtonBackground(NavigationBarCaptionCloseButton control, Graphics g);
        /// <summary>
        /// CloseButtonImage and CloseButtonPadding play the same roles for the close button as the
        /// minimize resources, without any direction choice.
        /// </summary>
        protected abstract Image CloseButtonImage { get; }
        protected abstract Padding CloseButtonPadding { get; }

        // Outlook minimized content drop down
        public abstract void PaintNavigationBarMinimizedContentDropDownBackground(NavigationBarOutlookMinimizedContentDropDown control, Graphics g);

        /// <summary>
        /// Color of the vertical title drawn by
        /// PaintNavigationBarMinimizedContentDropDownForeground.
        /// </summary>
        protected abstract Color CaptionMinimizedContentDropDownTextColor { get; }

        // Popup
        public abstract void PaintNavigationBarMinimizedContentPopupChildControlBackground(NavigationBarOutlookMinimizedContentPopupChildControl control, Graphics g);
        public abstract Padding GetNavigationBarMinimizedContentPopupChildControlPadding(NavigationBarOutlookMinimizedContentPopupChildControl control, Graphics g);

        // HResizer
        public abstract void PaintNavigationBarMinimizedContentPopupHResizerBackground(NavigationBarOutlookMinimizedContentPopupHResizer control, Graphics g);
        public abstract int MeasureNavigationBarMinimizedContentPopupHResizerWidth(NavigationBarOutlookMinimizedContentPopupHResizer control, Graphics g);
        #endregion

        #region Helper functions
        /// <summary>
        /// A header counts as pressed while its group is expanded, except in Windows behavior mode,
        /// where expansion never shows as pressed; the theme base uses this to pick pressed versus
        /// unpressed glyphs for headers and icon-bar buttons.
        /// </summary>
        public static bool IsHeaderPressed(NavigationBarGroup group)
        {
            return group.Expanded && (group.GroupedNavigationBar.BehaviorMode != GroupedNavigationBarBehaviorMode.Windows);
        }
        #endregion

        #region Group header: measuring, paintings
        /// <summary>
        /// Left, top, right, bottom = 5, 3, 3, 3, so its Size adds 8 to the width and 6 to the
        /// height when measuring.
        /// </summary>
        private readonly Padding _GroupHeaderPadding = new Padding(5, 3, 3, 3);
        protected virtual Padding GroupHeaderPadding { get { return _GroupHeaderPadding; } }

        /// <summary>
        /// Minimized headers use 2 pixels on every side, adding 4 to each dimension.
        /// </summary>
        private readonly Padding _GroupHeaderMinimizedPadding = new Padding(2);
        protected virtual Padding GroupHeaderMinimizedPadding { get { return _GroupHeaderMinimizedPadding; } }

        /// <summary>
        /// Picks the header image from the bar's image mode. In DontDisplayImages mode the small
        /// image is still returned while the bar is minimized, otherwise null. An unknown mode
        /// throws ApplicationException. The result may also be null when the group has no such
        /// image, and every caller then skips the image.
        /// </summary>
        protected virtual Image GetGroupHeaderImage(NavigationBarGroup g)
        {
            switch (g.GroupedNavigationBar.GroupHeaderImageMode)
            {
                case GroupedNavigationBarGroupHeaderImageMode.DontDisplayImages:
                    return g.GroupedNavigationBar.Minimized ? g.SmallImage : null;
                     
                case GroupedNavigationBarGroupHeaderImageMode.LargeImages:
                    return g.LargeImage;

                case GroupedNavigationBarGroupHeaderImageMode.SmallImages:
                    return g.SmallImage;

                default:
                    throw new System.ApplicationException();
            }
        }

        /// <summary>
        /// Lays elements out in a row: the width adds each present element plus 4 pixels of
        /// spacing, and the height is the tallest element; padding comes last. Example: a 16x16
        /// image at unchanged scale, a 14x14 expand button and a 60x13 title give width
        /// 20+18+64=102 and height 16, then 110x22 after the 5,3,3,3 padding. With no image, button
        /// or title the result is just the padding, 8x6.
        /// </summary>
        public virtual Size MeasureGroupHeader(NavigationBarGroupHeader item)
        {
            var preferredSize = Size.Empty;

            var groupHeaderImage = GetGroupHeaderImage(item.Group);
            if (groupHeaderImage != null)
            {
                // The scaled image size starts the measurement, so the height begins at the image
                // height.
                preferredSize = ContentScale.ScaleImageSize(groupHeaderImage.Size);
                preferredSize.Width += GroupHeaderElementsSpacing;
            }

            // Increment preferredSize by Expand Button if necessary
            if (item.Group.GroupedNavigationBar.NeedToDisplayExpandButton(item.Group))
            {
                Size preferredExpandButtonSize = item.ExpandButton.GetPreferredSize(Size.Empty);

                if (preferredExpandButtonSize.Height > preferredSize.Height)
                    preferredSize.Height = preferredExpandButtonSize.Height;

                preferredSize.Width += preferredExpandButtonSize.Width + GroupHeaderElementsSpacing;
            }
            
            // Increment preferredSize by Title if necessary
            if (!string.IsNullOrEmpty(item.Group.Title))
            {
                // GetGroupHeaderTitleTextSize throws if the bar, its header font or the font
                // handle is missing, so a titled header can be measured only after the native font
                // exists.
                var titleTextSize = GetGroupHeaderTitleTextSize(item.Group);
                if (titleTextSize.Height > preferredSize.Height)
                    preferredSize.Height = titleTextSize.Height;

                preferredSize.Width += titleTextSize.Width + GroupHeaderElementsSpacing;
            }

            return preferredSize + GroupHeaderPadding.Size;
        }

        /// <summary>
        /// Minimized headers show only the image: a 16x16 image gives 20x20 after the 2-pixel
        /// padding, and a group with no image measures 4x4.
        /// </summary>
        public virtual Size MeasureGroupHeaderMinimized(NavigationBarGroupHeader item)
        {
            var preferredSize = Size.Empty;

            var groupHeaderImage = GetGroupHeaderImage(item.Group);
            if (groupHeaderImage != null)
                preferredSize = ContentScale.ScaleImageSize(groupHeaderImage.Size);

            return preferredSize + GroupHeaderMinimizedPadding.Size;
        }

        /// <summary>
        /// Measures the title with GDI through the bar's native header font handle. Each missing
        /// prerequisite (null group, bar or font, a zero handle, or a null title) throws
        /// ArgumentException instead of yielding an empty size.
        /// </summary>
        protected virtual Size GetGroupHeaderTitleTextSize(NavigationBarGroup group)
        {
            if(group == null)
                throw new System.ArgumentException("group == null");

            if(group.GroupedNavigationBar == null)
                throw new System.ArgumentException("group.GroupedNavigationBar == null");

            if(group.GroupedNavigationBar.GroupHeaderNativeFont == null)
                throw new System.ArgumentException("group.GroupedNavigationBar.GroupHeaderNativeFont == null");

            if(group.GroupedNavigationBar.GroupHeaderNativeFont.FontHandle == System.IntPtr.Zero)
                throw new System.ArgumentException("group.GroupedNavigationBar.GroupHeaderNativeFont.FontHandle == null");

            if(group.Title == null)
                throw new System.ArgumentException("group.Title == null");

            return GdiUtilities.MeasureText(Rectangle.Empty, group.GroupedNavigationBar.GroupHeaderNativeFont.FontHandle, (int)TextFormatFlags.VerticalCenter, group.Title);
        }

        /// <summary>
        /// Centers the image at its own size: a 40x30 header and a 16x16 image put it at offset
        /// (12,7). Integer division rounds odd leftovers toward the top-left, and an image larger
        /// than the header gets a negative offset. Nothing is drawn when GetGroupHeaderImage
        /// returns null.
        /// </summary>
        public virtual void PaintGroupHeaderForegroundMinimized(NavigationBarGroupHeader header, Graphics g)
        {
            var img = GetGroupHeaderImage(header.Group);
            if (img != null)
            {
                var headerRectangle = header.ClientRectangle;
                var img_size = img.Size;

                g.DrawImage(img, new Rectangle(
                    new Point(
                        headerRectangle.X + (headerRectangle.Width - img_size.Width) / 2,
                        headerRectangle.Y + (headerRectangle.Height - img_size.Height) / 2
                        ),
                    img_size
                    ));
            }
        }
        #endregion

        #region NavigationBarCaption
        /// <summary>
        /// Empty hook; a theme overrides it to draw over the whole bar.
        /// </summary>
        public virtual void PaintNavigationBarForeground(GroupedNavigationBar control, Graphics g)
        {}

        /// <summary>
        /// Uses the same font handle and format value as MeasureCaptionText, so the drawn text
        /// matches the measured size.
        /// </summary>
        public virtual void PaintCaptionText(NavigationBarCaption control, Graphics g, Rectangle textRectangle)
        {
            GdiUtilities.DrawText(control, g, textRectangle, control.GroupedNavigationBar.CaptionNativeFont.FontHandle, CaptionTextColor, 0x8000, control.GroupedNavigationBar.Text);
        }

        public Size MeasureCaptionText(NavigationBarCaption control, Graphics g)
        {
            var textSize = GdiUtilities.MeasureText(Rectangle.Empty, control.GroupedNavigationBar.CaptionNativeFont.FontHandle, 0x8000, control.GroupedNavigationBar.Text);

            return textSize;
        }

        /// <summary>
        /// Returns the image pointing the way the button acts. With direction Left, a normal bar
        /// uses the left image and a minimized bar the right one; with direction Right it is the
        /// reverse. Any other direction value behaves like Right.
        /// </summary>
        private Image GetMinimizeButtonImage(NavigationBarCaptionMinimizeButton control)
        {
            var groupedNavigationBar = control.GroupedNavigationBar;

            var pointToLeft = groupedNavigationBar.MinimizeButtonDirection == NavigationBarCaptionMinimizeButtonDirection.Left;

            if (groupedNavigationBar.Minimized)
                pointToLeft = !pointToLeft;


            if (pointToLeft)
                return MinimizeButtonLeftImage;
            else
                return MinimizeButtonRightImage;
        }

        /// <summary>
        /// Draws the image at its natural size, offset from the top-left corner by padding values
        /// rather than centered; MeasureNavigationBarMinimizeButton sizes the button as image plus
        /// padding.
        /// </summary>
        public virtual void PaintNavigationBarMinimizeButtonForeground(NavigationBarCaptionMinimizeButton control, Graphics g)
        {
            var img = GetMinimizeButtonImage(control);
            var padding = MinimizeButtonPadding;

            g.DrawImage(img, new Rectangle(
                new Point(padding.Top, padding.Left),
                img.Size
                ));
        }

        /// <summary>
        /// Example: a 16x16 image with padding 3 on each side measures 22x22. The image depends on
        /// the minimized state, so the size changes on minimize if the two images differ in size.
        /// </summary>
        public virtual Size MeasureNavigationBarMinimizeButton(NavigationBarCaptionMinimizeButton control, Graphics g)
        {
            var padding = MinimizeButtonPadding;
            var img = GetMinimizeButtonImage(control);


            var preferredSize = img.Size;

            return preferredSize + padding.Size;
        }

        /// <summary>
        /// Same placement as the minimize button, using the fixed CloseButtonImage.
        /// </summary>
        public virtual void PaintNavigationBarCloseButtonForeground(NavigationBarCaptionCloseButton control, Graphics g)
        {
            var img = CloseButtonImage;
            var padding = CloseButtonPadding;

            g.DrawImage(img, new Rectangle(
                new Point(padding.Top, padding.Left),
                img.Size
                ));
        }

        public virtual Size MeasureNavigationBarCloseButton(NavigationBarCaptionCloseButton control, Graphics g)
        {
            var padding = CloseButtonPadding;
            var preferredSize = CloseButtonImage.Size;

            return preferredSize + padding.Size;
        }
        #endregion

        #region NavigationBarOutlookMinimizedContentDropDown
        /// <summary>
        /// Narrows the display rectangle to a centered strip as wide as the measured vertical text:
        /// a 30-pixel area and 14-pixel text give X+8 and width 14. The width line always ends with
        /// Width equal to the measured width. When the text is wider than the area, X moves left
        /// and the strip reaches past both sides.
        /// </summary>
        public virtual void PaintNavigationBarMinimizedContentDropDownForeground(NavigationBarOutlookMinimizedContentDropDown control, Graphics g)
        {
            var width = MeasureNavigationBarMinimizedContentDropDownWidth(control, g);

            var groupedNavigationBar = control.GroupedNavigationBar;

            var clientRectangle = control.DisplayRectangle;
            clientRectangle.X += (clientRectangle.Width - width) / 2;
            clientRectangle.Width -= (clientRectangle.Width - width);

            GdiUtilities.DrawVerticalText(control,
                g,
                groupedNavigationBar.MinimizedTitleFont,
                CaptionMinimizedContentDropDownTextColor,
                groupedNavigationBar.GetMinimizedTitleText(), 
                clientRectangle
                );
        }

        /// <summary>
        /// DirectionVertical makes the measured Width the text's thickness across the drop-down
        /// rather than its length. The float is rounded up so the strip is never narrower than the
        /// text; for example, 13.2 becomes 14.
        /// </summary>
        public virtual int MeasureNavigationBarMinimizedContentDropDownWidth(NavigationBarOutlookMinimizedContentDropDown control, Graphics g)
        {
            var groupedNavigationBar = control.GroupedNavigationBar;

            var stringFormat = new StringFormat();
            stringFormat.FormatFlags = StringFormatFlags.DirectionVertical | StringFormatFlags.DisplayFormatControl | StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap;

            var measuredSize = g.MeasureString(groupedNavigationBar.GetMinimizedTitleText(), groupedNavigationBar.MinimizedTitleFont, new PointF(), stringFormat);

            return System.Convert.ToInt32(System.Math.Ceiling(measuredSize.Width));
        }
        #endregion

        #region Disposing
        /// <summary>
        /// Empty: the only fields are two Padding values, so there is nothing to release here.
        /// </summary>
        public void Dispose()
        {}
        #endregion
    }
}
