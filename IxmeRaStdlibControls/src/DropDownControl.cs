/*
 * A non-editable, owner-drawn drop-down whose entries are ItemData objects, each with text, an
 * optional description and an optional image. Entries can be disabled, and a disabled entry cannot
 * be committed. Changes to the item list or to visibility mark the sizes stale and queue a
 * deferred layout. OnLayout then calls RemeasureItems, which computes each item's Size, the
 * control height and the drop-down width. OnMeasureItem and OnDrawItem force any queued layout
 * first, so sizes are current before they are read. ShowAsSelectedItem supplies the editor text
 * while nothing is selected.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Elegant.Ui;

namespace IxmeRa.Stdlib.Controls
{
    public class DropDownControl:Elegant.Ui.ComboBox, IDeferredLayout
    {
        /// <summary>
        /// One entry in Items, and every entry must be this type because OnMeasureItem casts it
        /// directly. Size is written only by RemeasureItems, so it stays stale until a layout runs.
        /// An entry with Enabled false is painted grey, and CommitSelectionChange ignores it.
        /// </summary>
        public class ItemData
        {
            public string Text;
            public string Description;
            public string Screentip { get; set; }
            public Image Image;
            public object Value;
            public bool Enabled=true;
            public Size Size;

            public ItemData()
            {
            }
        }

        /// <summary>
        /// Item painted by OnPaintForeground when SelectedItem is null. It is reset to null once a
        /// committed selection is non-null.
        /// </summary>
        public ItemData ShowAsSelectedItem { get; set; }

        /// <summary>
        /// Horizontal gap between the image column and the text. RemeasureItems also adds it to
        /// every item's height.
        /// </summary>
        private const int gapImageToText=6;
        private static readonly Color colorDescriptionText=Color.FromArgb(0x808080);
        private static readonly Brush disabledBackground=new SolidBrush(Color.FromArgb(240, 240, 240));
        private static readonly Color disabledForeground=Color.FromArgb(160, 160, 160);

        public DropDownControl()
        {
            AutoSize=false;
            SetStyleEx(ControlStylesEx.OptimizedDoubleBuffer, true);
            // With variable owner draw, each item's height comes from OnMeasureItem, which returns
            // the precomputed ItemData.Size.
            DrawMode=DrawMode.OwnerDrawVariable;
            Editable=false;
        }

        protected override void OnSelectionChangeCommitted()
        {
            base.OnSelectionChangeCommitted();
            if(SelectedItem!=null) {
                ShowAsSelectedItem=null;
            }
        }

        protected override void OnItemsCollectionChanged(System.ComponentModel.CollectionChangeEventArgs e)
        {
            base.OnItemsCollectionChanged(e);
            // Setting a flag and queuing, rather than remeasuring now, means a burst of item
            // changes costs one remeasure.
            _remeasureItems=true;
            this.QueueLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            // Remeasuring is skipped while the control is hidden. OnVisibleChanged queues a
            // layout, so the remeasure still happens when the control is shown.
            if(Visible && _remeasureItems) {
                RemeasureItems();
            }
            base.OnLayout(levent);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // Item widths and the description wrap width both derive from Width, so a resize makes
            // all cached sizes stale.
            _remeasureItems=true;
            base.OnSizeChanged(e);
        }

        protected override void OnMeasureItem(MeasureComboBoxItemEventArgs e)
        {
            base.OnMeasureItem(e);
            // Running any pending layout here guarantees that RemeasureItems has filled in Size
            // before it is read on the next line.
            this.ForceQueuedLayout();
            e.ItemSize=((ItemData)Items[e.ItemIndex]).Size;
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            this.QueueLayout();
        }

        bool _queuedLayout;
        /// <summary>
        /// Backing store for the flag that DeferredLayout reads and writes to merge queued layouts.
        /// </summary>
        bool IDeferredLayout.QueuedLayout
        {
            get { return _queuedLayout; }
            set { _queuedLayout=value; }
        }

        void IDeferredLayout.PerformLayout()
        {
            ((Control)this).PerformLayout();
        }

        /// <summary>
        /// Results cached by RemeasureItems for OnDrawItem. _hasImages reserves an image column,
        /// _imageSize is the widest image in pixels, and _hasDescriptions turns on the separator
        /// lines.
        /// </summary>
        bool _hasImages;
        bool _hasDescriptions;
        int _imageSize;
        bool _remeasureItems;

        /// <summary>
        /// Item height is max(20 if the item has an image else 0, textHeight + descriptionHeight +
        /// 6). For example, text 15 and description 30 give 51; text 15 with a description
        /// measuring 0 gives 21. Every item is as wide as the control.
        /// </summary>
        private void RemeasureItems()
        {
            int w=0;
            _hasImages=_hasDescriptions=false;
            _imageSize=0;
            using(Graphics g=CreateGraphics()) {
                foreach(ItemData item in Items) {
                    if(item.Image!=null) {
                        _hasImages=true;
                        _imageSize=Math.Max(_imageSize, item.Image.Width);
                    }

                    Size szText=FormattedTextNativeRenderer.Measure(g, item.Text, Font);
                    int hText=szText.Height;
                    w=Math.Max(w, szText.Width);

                    // The description is measured inside a rectangle Width-9 pixels wide, so its
                    // height follows that width.
                    Size szDescription=FormattedTextNativeRenderer.Measure(g, item.Description, Font, new Rectangle(0, 0, Width-9, 0));
                    int hDescription=szDescription.Height;
                    w=Math.Max(w, szDescription.Width);

                    item.Size=new Size(Width, Math.Max(item.Image!=null ? 20 : 0, hText+hDescription+gapImageToText));
                    if(!String.IsNullOrEmpty(item.Description)) {
                        _hasDescriptions=true;
                    }
                }
            }
            MinimumSize=new Size(0, Height=MeasureHeight(Width)); // Also gets DropDown size correct.
            // The drop-down is never narrower than the control, and widens to the widest text plus
            // 8. For example, Width 120 with widest text 150 gives 158.
            DropDownWidth=Math.Max(Width, w+8);
            _remeasureItems=false;
        }

        /// <summary>
        /// Returns the tallest item text plus 5, but never less than 21 pixels at 96 DPI, scaled to
        /// the current DPI. At 96 DPI a tallest text of 17 gives 21, and 24 gives 29.
        /// </summary>
        private int MeasureHeight(int width)
        {
            int h=0;
            using(Graphics g=CreateGraphics()) {
                foreach(ItemData item in Items) {
                    h=Math.Max(h, FormattedTextNativeRenderer.Measure(g, item.Text, Font).Height);
                }
            }

            int hMinimum=UI.ScaleFrom96DPI(21);
            if(h>=hMinimum) {
                return h+5;
            }
            return hMinimum;
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            return new Size(proposedSize.Width, MeasureHeight(proposedSize.Width));
        }

        /// <summary>
        /// The body is empty and the base method is not called, so base binding-context handling
        /// never runs.
        /// </summary>
        protected override void OnBindingContextChanged(EventArgs e)
        {
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
        }

        protected override void OnDrawItem(DrawComboBoxItemEventArgs e)
        {
            this.ForceQueuedLayout();
            base.OnDrawItem(e);
            if(e.ItemIndex>=0) {
                var item=Items[e.ItemIndex] as ItemData;
                if(item!=null) {
                    // A disabled item never receives the selected background, even when it is
                    // highlighted.
                    if(e.IsSelected && item.Enabled) {
                        e.PaintSelectedBackground();
                    }
                    else if(item.Enabled) {
                        e.PaintNormalBackground();
                    }
                    else {
                        e.Graphics.FillRectangle(disabledBackground, e.Bounds);
                    }
                    // When any item has a description, a light grey line is drawn across the full
                    // control width at the top of every item except the first.
                    if(e.ItemIndex>0 && _hasDescriptions) {
                        Graphics g=e.Graphics;
                        Pen p=Pens.LightGray;
                        int x0=0;
                        int y0=e.Bounds.Top;
                        int x1=Width;
                        int y1=e.Bounds.Top;
                        g.DrawLine(p, x0, y0, x1, y1);
                    }
                    Rectangle rect=e.Bounds.ShrinkBy(2);
                    if(_hasImages) {
                        if(item.Image!=null) {
                            // The image is left-aligned and centred vertically within the item
                            // bounds.
                            e.Graphics.DrawImageUnscaled(item.Image, rect.Location.OffsetBy(0, (e.Bounds.Height-item.Image.Height)/2));
                        }
                        // The text of every item shifts by the widest image plus the gap, so text
                        // stays aligned even on items without an image.
                        rect.X+=_imageSize+gapImageToText;
                        rect.Width-=_imageSize+gapImageToText;
                    }
                    rect.Y+=1;
                    rect.Height-=1;

                    Size sz=FormattedTextNativeRenderer.Render(e.Graphics, item.Text, Font, rect.Location,
                            item.Enabled ? e.TextColor : disabledForeground);

                    // The description is placed directly below the text, offset by the height the
                    // text actually rendered at.
                    if(item.Description!=null) {
                        rect.Y+=sz.Height;
                        rect.Height-=sz.Height;
                        FormattedTextNativeRenderer.Render(e.Graphics, item.Description, Font, rect, item.Enabled ? colorDescriptionText : disabledForeground);
                    }
                }
            }
        }

        /// <summary>
        /// The selected item's text is painted only when Logic is an IInputControlWithLabelLogic.
        /// The base method is not called.
        /// </summary>
        protected override void OnPaintForeground(PaintEventArgs e)
        {
            var logic = Logic as IInputControlWithLabelLogic;
            if (logic != null)
            {
                // SelectedItem must be an ItemData or null, or this cast throws.
                var item0=(ItemData)SelectedItem;
                var item=item0 ?? ShowAsSelectedItem;
                if (item!=null)
                {
                    Rectangle rect = logic.EditorAreaBounds;
                    FormattedTextNativeRenderer.Render(e.Graphics, item.Text, Font, rect.Location.OffsetBy(0, 1),
                        item.Enabled ? logic.TextColor : disabledForeground);
                }
            }
        }

        /// <summary>
        /// For a disabled item the base method is skipped, so the selection is never committed.
        /// </summary>
        protected override void CommitSelectionChange(ComboBoxDropDownListItem selectedItem)
        {
            var item=(ItemData)selectedItem.Data;
            if(item.Enabled) {
                base.CommitSelectionChange(selectedItem);
            }
        }
    }
}
