/*
 * Owner-draws a combo box whose items are ItemData records, each with a title, an optional
 * description, an optional image and an enabled flag. A change to the item collection, the size or
 * the visibility marks the items for re-measuring and queues a deferred layout. OnLayout then runs
 * RemeasureItems, which stores a Size on each item, fixes the control height and widens the
 * drop-down. Measuring and drawing first call DeferredLayout.ForceQueuedLayout, so any queued
 * layout runs before item sizes are read. Disabled items are painted grey and cannot be committed,
 * and ShowAsSelectedItem supplies the text for the closed box when nothing is selected.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Elegant.Ui;
using System.Drawing;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.UI;
using IxmeRa.Stdlib.GDI;

namespace IxmeRa.UI.Windows.Controls {
    public class DropDownControl : Elegant.Ui.ComboBox, IDeferredLayout {
        /// <summary>
        /// OnPaintForeground shows this item's text when SelectedItem is null. It is cleared once
        /// the user commits a non-null selection.
        /// </summary>
        public ItemData ShowAsSelectedItem {
            get;
            set;
        }

        /// <summary>
        /// Colour for the description text of enabled items in the list. Disabled items use
        /// disabledForeground for both title and description.
        /// </summary>
        static readonly Color colorDescriptionText = Color.FromArgb(0x808080);
        /// <summary>
        /// Static, so one brush is shared by every instance. It fills the background of disabled
        /// list items in place of the skin's normal background.
        /// </summary>
        static readonly Brush disabledBackground = new SolidBrush(Color.FromArgb(240, 240, 240));
        static readonly Color disabledForeground = Color.FromArgb(160, 160, 160);

        /// <summary>
        /// RemeasureItems recomputes _hasImages, _hasDescriptions and _imageSize over all items,
        /// and OnDrawItem reads them. Images shift every item's text right by the widest image, and
        /// descriptions turn on separator lines.
        /// </summary>
        private bool _hasImages = false;
        private bool _hasDescriptions = false;
        private int _imageSize = 0;

        /// <summary>
        /// Record the control expects in Items, because measuring and drawing cast items to this
        /// type. OnItemsCollectionChanged sets Parent, RemeasureItems writes Size and OnMeasureItem
        /// reads it.
        /// </summary>
        public class ItemData {
            public DropDownControl Parent;
            public string Description;
            public Image Image;
            public object Value;
            public string Screentip { get; set; }
            public bool Enabled = true;
            public Size Size;

            private string _text;
            public string Text {
                get {
                    return _text;
                }
                set {
                    // Repaints only when the value really changes and a Parent is attached. Item
                    // sizes are refreshed by RemeasureItems, not here.
                    if (_text != value) {
                        _text = value ;
                        if (Parent != null) {
                            Parent.Invalidate();
                        }
                    }
                }
            }
        } ;


        public DropDownControl()
        {
            AutoSize = false;
            SetStyleEx(ControlStylesEx.UserPaint, true);
            // OwnerDrawVariable makes the base control ask OnMeasureItem for each item's size and
            // call OnDrawItem to paint it.
            DrawMode = DrawMode.OwnerDrawVariable;
            Editable = false;
        }

        /// <summary>
        /// Set on a collection or size change and cleared at the end of RemeasureItems. OnLayout
        /// re-measures only while this is set and the control is visible.
        /// </summary>
        bool remeasureItems = false;

        protected override void OnSelectionChangeCommitted() {
            base.OnSelectionChangeCommitted();
            // A real committed selection replaces the fallback, so SelectedItem is painted from
            // then on.
            if (SelectedItem != null) {
                ShowAsSelectedItem = null;
            }
        }

        protected override void OnItemsCollectionChanged(System.ComponentModel.CollectionChangeEventArgs e) {
            base.OnItemsCollectionChanged(e);
            // Back-links the added item so its Text setter can invalidate this control. Measuring
            // is then deferred to the queued layout rather than done here.
            if (e.Element is ItemData) {
                ((ItemData)e.Element).Parent = this;
            }
            remeasureItems = true;
            DeferredLayout.QueueLayout(this);
        }

        protected override void OnLayout(LayoutEventArgs levent) {
            // While hidden the flag stays set, and OnVisibleChanged queues another layout, so
            // measuring happens once the control is shown.
            if (Visible && remeasureItems) {
                RemeasureItems();
            }
            base.OnLayout(levent);
        }

        protected override void OnSizeChanged(EventArgs e) {
            // Every item is as wide as the control, so a resize makes all stored sizes stale until
            // the next OnLayout.
            remeasureItems = true;
            base.OnSizeChanged(e);
        }

        protected override void OnMeasureItem(MeasureComboBoxItemEventArgs e) {
            base.OnMeasureItem(e);
            // Runs any queued layout first so the Size read below is current. An item that is not
            // ItemData makes the cast throw.
            DeferredLayout.ForceQueuedLayout(this);
            e.ItemSize = ((ItemData)Items[e.ItemIndex]).Size;
        }

        protected override void OnVisibleChanged(EventArgs e) {
            base.OnVisibleChanged(e);
            DeferredLayout.QueueLayout(this);
        }

        /// <summary>
        /// Measures every item with one Graphics, tracking the widest title or description and
        /// whether any item has an image or a description. It then writes each item's Size, the
        /// control height and the drop-down width.
        /// </summary>
        void RemeasureItems()
        {
            int maxWidth = 0;

            _hasImages =  _hasDescriptions = false;
            _imageSize = 0;
            using (Graphics g = CreateGraphics())
            {
                foreach (ItemData id in Items)
                {
                    if (id.Image != null) {
                        _hasImages = true;
                        _imageSize = Math.Max(_imageSize, id.Image.Width);
                    }
                    Size sizeOfText = FormattedTextNativeRenderer.Measure(g, id.Text, this.Font);
                    int titleHeight = sizeOfText.Height;
                    maxWidth = Math.Max(maxWidth, sizeOfText.Width);

                    // The description is measured against a box Width - 9 wide. A null or empty
                    // description still goes through Measure, but it only sets _hasDescriptions
                    // when non-empty.
                    Size sizeOfDescription = FormattedTextNativeRenderer.Measure(g, id.Description, this.Font, new Rectangle(0, 0, Width - 9, 0));
                    int descHeight = sizeOfDescription.Height;
                    maxWidth = Math.Max(maxWidth, sizeOfDescription.Width);

                    // Height is title plus description plus 6, raised to 20 for items with an
                    // image. Example: a title of 15, no description and an image gives max(20, 21)
                    // = 21.
                    id.Size = new Size(Width, Math.Max(id.Image != null ? 20 : 0, titleHeight + descHeight + 6));
                    if (!string.IsNullOrEmpty(id.Description)) {
                        _hasDescriptions = true;
                    }
                }
            }

            // Sets Height to MeasureHeight(Width) and also makes it the minimum height, so the
            // closed box cannot be shrunk below that value.
            MinimumSize = new Size(0, Height = this.MeasureHeight(Width));
            // Example: with Width 120 and the widest text at 150, the drop-down is 158 wide.
            // Narrower text leaves it at the control width.
            this.DropDownWidth = Math.Max(Width, maxWidth + 8);    // add 8 for margins of drawing
            remeasureItems = false;  // prevent us being repeatedly called
        }

        /// <summary>
        /// Height of the closed box, taken from the tallest title plus 5 and never less than 21
        /// scaled from 96 DPI. Example at 96 DPI: a tallest title of 17 gives 22, and 15 gives 21.
        /// Empty Items yields the minimum.
        /// </summary>
        private int MeasureHeight(int width)
        {
            int maxHeight = 0;
            using (Graphics g = CreateGraphics())
            {
                foreach (ItemData id in Items)
                {
                    maxHeight = Math.Max(maxHeight, FormattedTextNativeRenderer.Measure(g, id.Text, this.Font).Height);
                }
            }

            int min = IxmeRa.Stdlib.UI.UI.ScaleFrom96DPI(21);
            return (maxHeight >= min ? maxHeight + 5 : min);
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            // Keeps the proposed width and reports the measured height, so a layout container
            // sizes the control to its tallest title.
            return new Size(proposedSize.Width, MeasureHeight(proposedSize.Width));
        }

        protected override void OnBindingContextChanged(EventArgs e)
        {
        }

        protected override void OnMouseDown(MouseEventArgs e) {
            base.OnMouseDown(e);
        }

        protected override void OnMouseClick(MouseEventArgs e) {
            base.OnMouseClick(e);
        }
 

        protected override void OnDrawItem(DrawComboBoxItemEventArgs e)
        {
            // Forces any queued layout first so that _hasImages, _imageSize and the item sizes are
            // current before painting.
            DeferredLayout.ForceQueuedLayout(this);
            base.OnDrawItem(e);
            if (e.ItemIndex >= 0)
            {
                ItemData id = Items[e.ItemIndex] as ItemData;
                if (id != null)
                {
                    // Selection highlighting applies only to enabled items. A selected disabled
                    // item gets the plain disabled fill.
                    if (e.IsSelected && id.Enabled)
                    {
                        e.PaintSelectedBackground();
                    }
                    else if (id.Enabled)
                    {
                        e.PaintNormalBackground();
                    }
                    else
                    {
                        e.Graphics.FillRectangle(disabledBackground, e.Bounds);
                    }
                    // A separator above every item except the first, drawn only when some item has
                    // a description.
                    if (e.ItemIndex > 0 && _hasDescriptions) {
                        e.Graphics.DrawLine(Pens.LightGray, 0, e.Bounds.Top, this.Width, e.Bounds.Top);
                    }

                    Rectangle r = e.Bounds.ShrinkBy(2);
                    if (_hasImages)
                    {
                        if (id.Image != null) {
                            e.Graphics.DrawImageUnscaled(id.Image, r.Location.OffsetBy(0, (e.Bounds.Height - id.Image.Height) / 2));
                        }
                        // Once any item has an image, every item's text starts after the widest
                        // image plus the gap, even for items without an image, so titles line up.
                        // Example: a widest image of 16 moves the text 22 pixels right.
                        r.X += _imageSize + gapImageToText;
                        r.Width -= _imageSize + gapImageToText;
                    }
                    r.Y += 1;
                    r.Height -= 1;
                    Size sizeTitle = FormattedTextNativeRenderer.Render(e.Graphics, id.Text, this.Font, r.Location, id.Enabled ?  e.TextColor: disabledForeground);
                    // The description goes below the measured title height, in what is left of the
                    // item rectangle.
                    if (id.Description != null)
                    {
                        r.Y += sizeTitle.Height;
                        r.Height -= sizeTitle.Height ;
                        FormattedTextNativeRenderer.Render(e.Graphics, id.Description, this.Font, r, id.Enabled ? colorDescriptionText : disabledForeground);
                    }

                }
            }



        }

        /// <summary>
        /// Paints the closed box. When Logic is an IInputControlWithLabelLogic, it draws the label
        /// and image through label logic if available, then the text of SelectedItem, or else
        /// ShowAsSelectedItem, one pixel below the editor area's corner.
        /// </summary>
        protected override void OnPaintForeground(PaintEventArgs e) {

            // Paint the editor control
            IInputControlWithLabelLogic editorLabel = Logic as IInputControlWithLabelLogic;
            if (editorLabel != null)
            {
                ControlWithLabelLogic<Elegant.Ui.ComboBox, ComboBoxSkin, ComboBoxPaintInformation> labelLogic =
                    editorLabel as ControlWithLabelLogic<Elegant.Ui.ComboBox, ComboBoxSkin, ComboBoxPaintInformation>;
                if (labelLogic != null)
                {
                    labelLogic.PaintLabel(e);
                    labelLogic.PaintImage(e);
                }

                ItemData id = (ItemData)SelectedItem ?? ShowAsSelectedItem;
                if (id != null)
                {
                    Rectangle r = editorLabel.EditorAreaBounds;
                    FormattedTextNativeRenderer.Render(e.Graphics , id.Text, this.Font, r.Location.OffsetBy(0, 1), 
                        id.Enabled ? editorLabel.TextColor: disabledForeground );
                }
            }

        }

        protected override void CommitSelectionChange(ComboBoxDropDownListItem selectedItem)
        {
            // Committing a disabled item does nothing, so the previous selection stays.
            if (((ItemData)selectedItem.Data).Enabled) {
                base.CommitSelectionChange(selectedItem);
            }
        }
        /// <summary>
        /// Pixel gap between the image column and the text in OnDrawItem.
        /// </summary>
        const int gapImageToText = 6;
        /// <summary>
        /// Flag that DeferredLayout reads and writes through IDeferredLayout.QueuedLayout. This
        /// control only stores it.
        /// </summary>
        private bool _queuedLayout;
         #region IDeferredLayout Members

        bool IDeferredLayout.QueuedLayout {
            get {
                return _queuedLayout;
            }
            set {
                this._queuedLayout = value;
            }
        }

        void IDeferredLayout.PerformLayout()
        {
            // PerformLayout raises OnLayout, which runs any pending RemeasureItems.
            this.PerformLayout();

        }

        #endregion

    }
}
