/*
 * A list box that draws each item's text itself, using skin glyphs for the selected and hovered
 * backgrounds and an optional grey italic suffix at the right edge. Item text is read by
 * reflection from the bound item's DisplayMember. Changes to hover or focus invalidate the
 * non-client area so ActiveBorderHelpers can repaint the border. ShowSelection can hide selection
 * highlighting.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IxmeRa.Stdlib.Collections;
using Elegant.Ui;

namespace IxmeRa.Stdlib.Controls
{
    public class ListBox:Elegant.Ui.ListBox
    {
        public static readonly Glyph glyphSelected=SkinManager.GetGlyph("ComboBoxDropDownList.ListItem.Selection");
        public static readonly Glyph glyphHovered=SkinManager.GetGlyph("ComboBoxDropDownList.Hovered.Background");
        private static readonly Font fontMissing=new Font("Segoe UI", 9, FontStyle.Italic);
        public ListBox()
        {
            // UserDefined draw mode sends every item through UserDefinedDrawItem, with each item
            // 17 pixels high.
            ItemDrawMode=ListBoxItemDrawMode.UserDefined;
            UserDefinedFixedHeight=17;
        }

        public override string GetItemText(int itemIndex)
        {
            var o=Items[itemIndex]; // Don't use ItemData as that is the ListBoxItemControl and not the bound item.
            // When DisplayMember is null the item itself is displayed. A null member value
            // displays as an empty string.
            object oDisplayMember=DisplayMember!=null ? Reflection.Get(o, DisplayMember) : o;
            return oDisplayMember==null ? "" : oDisplayMember.ToString();
        }

        /// <summary>
        /// Text drawn at the right of an item when SuffixMember names a member of that item whose
        /// value is true.
        /// </summary>
        public string Suffix;
        public string SuffixMember { get; set; }

        protected override void PaintBorder(Graphics g, Rectangle rect)
        {
            base.PaintBorder(g, rect);
            ActiveBorderHelpers.PaintBorder(g, rect, this);
        }

        protected override void OnHoveredChanged(EventArgs e)
        {
            InvalidateNonClientArea();
            base.OnHoveredChanged(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            SetHovered(true);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            SetHovered(false);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            InvalidateNonClientArea();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            InvalidateNonClientArea();
        }

        /// <summary>
        /// The highest selected index is scrolled to first and the lowest last, so the lowest is
        /// the last one brought into view. Each scroll is skipped for a negative index.
        /// </summary>
        public void ScrollSelectionIntoView()
        {
            int iMin=SelectedItemIndices.Min();
            int iMax=SelectedItemIndices.Max();

            if(iMax>=0) {
                ScrollControlIntoView(GetItemControlByItemIndex(iMax));
            }
            if(iMin>=0) {
                ScrollControlIntoView(GetItemControlByItemIndex(iMin));
            }
        }

        /// <summary>
        /// Selection takes precedence over hover. The glyph fills the whole item client area, and
        /// nothing is drawn when the item is neither selected nor hovered.
        /// </summary>
        public static void PaintItemBackground(ListBoxItemControl itemControl, bool selected, bool hovered, Graphics g, Rectangle rect)
        {
            if(selected || hovered) {
                (selected ? glyphSelected : glyphHovered).Render(itemControl, g, itemControl.ClientRectangle);
            }
        }

        protected override void UserDefinedDrawItem(ListBoxItemControl itemControl, Graphics g)
        {
            base.UserDefinedDrawItem(itemControl, g);
            object item=itemControl.DataItem;
            IListBoxPaintManager paintManager=PaintManager;
            // With ShowSelection off, selected items paint like unselected ones, though hover
            // highlighting still shows.
            bool selected=ShowSelection && itemControl.IsSelected;
            bool hovered=itemControl.IsItemHovered;

            PaintItemBackground(itemControl, selected, hovered, g, itemControl.ClientRectangle);
            string str=GetItemText(itemControl.ItemIndex);
            Color color=selected ? paintManager.ItemSelectedTextColor :
                hovered ? paintManager.ItemHoveredTextColor :
                          paintManager.ItemNormalTextColor;

            FormattedTextNativeRenderer.Render(g, str, Font, new Point(0, 1), color);
            // The member value is cast to bool, so the named member must hold a boolean.
            if(SuffixMember!=null && (bool)Reflection.Get(item, SuffixMember)) {
                // The suffix is right-aligned, vertically centred and kept to one line, in grey
                // italic text.
                TextRenderer.DrawText(g, Suffix, fontMissing, itemControl.ClientRectangle, Color.FromArgb(0x808080),
                    TextFormatFlags.NoPrefix |
                    TextFormatFlags.Right |
                    TextFormatFlags.SingleLine |
                    TextFormatFlags.VerticalCenter |
                    TextFormatFlags.PreserveGraphicsClipping |
                    TextFormatFlags.PreserveGraphicsTranslateTransform);
            }
        }

        private bool _showSelection=true;
        public bool ShowSelection {
            get { return _showSelection; }
            set {
                if(_showSelection!=value) {
                    _showSelection=value;
                    // Changing the setting clears the current selection and repaints the control
                    // together with its children.
                    ClearSelection();
                    Invalidate(true);
                }
            }
        }
    }
}
