// Stand-in for the Elegant.Ui control library (third-party WinForms controls, not served by any
// registry). This file: the combo box, which is the WinForms combo box with the library's hooks
// added: item-collection changes, item measuring and drawing with the library's event arguments,
// the editor area painted by OnPaintForeground, and a commit step that can turn down a picked item.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui
{
    /// <summary>An item of the drop-down list that the user picked.</summary>
    public class ComboBoxDropDownListItem
    {
        public ComboBoxDropDownListItem(int itemIndex, object data)
        {
            ItemIndex = itemIndex;
            Data = data;
        }

        public int ItemIndex { get; private set; }
        public object Data { get; private set; }
    }

    /// <summary>Asks for the size of one item of the drop-down list.</summary>
    public class MeasureComboBoxItemEventArgs : EventArgs
    {
        public MeasureComboBoxItemEventArgs(Graphics graphics, int itemIndex, Size itemSize)
        {
            Graphics = graphics;
            ItemIndex = itemIndex;
            ItemSize = itemSize;
        }

        public Graphics Graphics { get; private set; }
        public int ItemIndex { get; private set; }
        public Size ItemSize { get; set; }
    }

    /// <summary>Draws one item of the drop-down list.</summary>
    public class DrawComboBoxItemEventArgs : EventArgs
    {
        private readonly ComboBox _owner;

        public DrawComboBoxItemEventArgs(ComboBox owner, Graphics graphics, Rectangle bounds, int itemIndex, bool isSelected, Font textFont)
        {
            _owner = owner;
            Graphics = graphics;
            Bounds = bounds;
            ItemIndex = itemIndex;
            IsSelected = isSelected;
            TextFont = textFont;
        }

        public Graphics Graphics { get; private set; }
        public Rectangle Bounds { get; private set; }
        public int ItemIndex { get; private set; }
        public bool IsSelected { get; private set; }
        public Font TextFont { get; private set; }

        public Color TextColor
        {
            get { return _owner.Enabled ? _owner.ForeColor : SystemColors.GrayText; }
        }

        /// <summary>Fills the item with the list's background.</summary>
        public void PaintNormalBackground()
        {
            using (var b = new SolidBrush(SystemColors.Window))
                Graphics.FillRectangle(b, Bounds);
        }

        /// <summary>Fills the item with the selection look of list items.</summary>
        public void PaintSelectedBackground()
        {
            PaintNormalBackground();
            SkinManager.GetGlyph("ComboBoxDropDownList.ListItem.Selection").Render(_owner, Graphics, Bounds);
        }
    }

    /// <summary>The items of a combo box; every change is reported to the combo box.</summary>
    public class ComboBoxItemCollection : IList
    {
        private readonly ComboBox _owner;

        internal ComboBoxItemCollection(ComboBox owner)
        {
            _owner = owner;
        }

        private System.Windows.Forms.ComboBox.ObjectCollection Inner
        {
            get { return _owner.BaseItems; }
        }

        public int Count
        {
            get { return Inner.Count; }
        }

        public object this[int index]
        {
            get { return Inner[index]; }
            set
            {
                object old = Inner[index];
                Inner[index] = value;
                _owner.ItemsChanged(CollectionChangeAction.Remove, old);
                _owner.ItemsChanged(CollectionChangeAction.Add, value);
            }
        }

        public int Add(object item)
        {
            int i = Inner.Add(item);
            _owner.ItemsChanged(CollectionChangeAction.Add, item);
            return i;
        }

        public void AddRange(object[] items)
        {
            foreach (object item in items)
                Add(item);
        }

        public void Insert(int index, object item)
        {
            Inner.Insert(index, item);
            _owner.ItemsChanged(CollectionChangeAction.Add, item);
        }

        public void Remove(object item)
        {
            int i = Inner.IndexOf(item);
            if (i >= 0)
                RemoveAt(i);
        }

        public void RemoveAt(int index)
        {
            object item = Inner[index];
            Inner.RemoveAt(index);
            _owner.ItemsChanged(CollectionChangeAction.Remove, item);
        }

        public void Clear()
        {
            Inner.Clear();
            _owner.ItemsChanged(CollectionChangeAction.Refresh, null);
        }

        public bool Contains(object item)
        {
            return Inner.Contains(item);
        }

        public int IndexOf(object item)
        {
            return Inner.IndexOf(item);
        }

        public IEnumerator GetEnumerator()
        {
            return Inner.GetEnumerator();
        }

        public void CopyTo(Array array, int index)
        {
            ((ICollection)Inner).CopyTo(array, index);
        }

        bool IList.IsReadOnly
        {
            get { return false; }
        }

        bool IList.IsFixedSize
        {
            get { return false; }
        }

        bool ICollection.IsSynchronized
        {
            get { return false; }
        }

        object ICollection.SyncRoot
        {
            get { return this; }
        }
    }

    /// <summary>
    /// The WinForms combo box. Editable false gives a drop-down list whose editor area, with owner
    /// drawing, is painted by OnPaintForeground. A picked item goes through CommitSelectionChange,
    /// which can turn it down (the old selection then comes back).
    /// </summary>
    [DesignerCategory("Code")]
    public class ComboBox : System.Windows.Forms.ComboBox
    {
        private readonly ComboBoxItemCollection _items;
        private ControlWithLabelLogic<ComboBox, ComboBoxSkin, ComboBoxPaintInformation> _logic;
        private ControlStylesEx _stylesEx;
        private HorizontalAlignment _textAlign = HorizontalAlignment.Left;
        private bool _isInGrid;
        private Rectangle _editorBounds;
        private int _previousIndex = -1;
        private int _currentIndex = -1;
        private bool _committed;

        public ComboBox()
        {
            _items = new ComboBoxItemCollection(this);
        }

        internal ObjectCollection BaseItems
        {
            get { return base.Items; }
        }

        /// <summary>The items; adding, removing and clearing call OnItemsCollectionChanged.</summary>
        public new ComboBoxItemCollection Items
        {
            get { return _items; }
        }

        internal void ItemsChanged(CollectionChangeAction action, object element)
        {
            OnItemsCollectionChanged(new CollectionChangeEventArgs(action, element));
        }

        /// <summary>Called after every change to Items.</summary>
        protected virtual void OnItemsCollectionChanged(CollectionChangeEventArgs e)
        {
            Invalidate();
        }

        /// <summary>True when text can be typed; false makes a drop-down list.</summary>
        [DefaultValue(true)]
        public bool Editable
        {
            get { return DropDownStyle != ComboBoxStyle.DropDownList; }
            set { DropDownStyle = value ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList; }
        }

        /// <summary>The alignment of the text in the editor area.</summary>
        public HorizontalAlignment TextAlign
        {
            get { return _textAlign; }
            set
            {
                _textAlign = value;
                Invalidate();
            }
        }

        /// <summary>A combo box that edits a grid cell is drawn flat (the grid draws the cell frame).</summary>
        [Browsable(false)]
        public bool IsInGrid
        {
            get { return _isInGrid; }
            set
            {
                _isInGrid = value;
                FlatStyle = value ? System.Windows.Forms.FlatStyle.Flat : System.Windows.Forms.FlatStyle.Standard;
            }
        }

        /// <summary>Records the library's style flags; the combo box itself is drawn by WinForms.</summary>
        public void SetStyleEx(ControlStylesEx flag, bool value)
        {
            _stylesEx = value ? (_stylesEx | flag) : (_stylesEx & ~flag);
        }

        public bool GetStyleEx(ControlStylesEx flag)
        {
            return (_stylesEx & flag) == flag;
        }

        /// <summary>The label logic: an optional label and image in front of the editor.</summary>
        [Browsable(false)]
        public ControlLogic Logic
        {
            get { return _logic ?? (_logic = new ControlWithLabelLogic<ComboBox, ComboBoxSkin, ComboBoxPaintInformation>(this, () => EditorInputBounds)); }
        }

        /// <summary>The label shown in front of the editor.</summary>
        public string LabelText
        {
            get { return ((IInputControlWithLabelLogic)Logic).LabelText; }
            set
            {
                ((IInputControlWithLabelLogic)Logic).LabelText = value;
                Invalidate();
            }
        }

        /// <summary>
        /// The property of the items that holds their screen tip text, shown beside the drop-down
        /// list for the highlighted item; null shows none.
        /// </summary>
        public string ItemScreentipTextPropertyName { get; set; }

        /// <summary>The area the selected item's text is drawn in, left of the drop-down button.</summary>
        [Browsable(false)]
        public Rectangle EditorInputBounds
        {
            get
            {
                if (!_editorBounds.IsEmpty)
                    return _editorBounds;
                int button = SystemInformation.VerticalScrollBarWidth;
                return new Rectangle(3, 3, Math.Max(0, ClientSize.Width - button - 6), Math.Max(0, ClientSize.Height - 6));
            }
        }

        #region Measuring and drawing
        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            base.OnMeasureItem(e);
            // Index -1 is the editor area, whose height the combo box keeps.
            if (e.Index >= 0)
            {
                var args = new MeasureComboBoxItemEventArgs(e.Graphics, e.Index, new Size(e.ItemWidth, e.ItemHeight));
                OnMeasureItem(args);
                e.ItemWidth = args.ItemSize.Width;
                e.ItemHeight = args.ItemSize.Height;
            }
        }

        /// <summary>Sets the size of one item of the drop-down list (owner-drawn variable mode).</summary>
        protected virtual void OnMeasureItem(MeasureComboBoxItemEventArgs e)
        {
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            if ((e.State & DrawItemState.ComboBoxEdit) != 0 || e.Index < 0)
            {
                // The editor area of a drop-down list.
                _editorBounds = e.Bounds;
                using (var b = new SolidBrush(Enabled ? BackColor : SystemColors.Control))
                    e.Graphics.FillRectangle(b, e.Bounds);
                OnPaintForeground(new PaintEventArgs(e.Graphics, e.Bounds));
                if ((e.State & DrawItemState.Focus) != 0 && (e.State & DrawItemState.NoFocusRect) == 0)
                    e.DrawFocusRectangle();
                return;
            }
            bool selected = (e.State & DrawItemState.Selected) != 0;
            OnDrawItem(new DrawComboBoxItemEventArgs(this, e.Graphics, e.Bounds, e.Index, selected, e.Font ?? Font));
            if (selected && DroppedDown)
                ShowItemScreenTip(e.Index, e.Bounds);
        }

        private ScreenTipPopup _itemTip;
        private int _itemTipIndex = -1;

        /// <summary>Shows the screen tip of the highlighted item to the right of the open list.</summary>
        private void ShowItemScreenTip(int index, Rectangle itemBounds)
        {
            if (index == _itemTipIndex || string.IsNullOrEmpty(ItemScreentipTextPropertyName))
                return;
            HideItemScreenTip();
            _itemTipIndex = index;
            object item = Items[index];
            PropertyDescriptor pd = item == null ? null : TypeDescriptor.GetProperties(item).Find(ItemScreentipTextPropertyName, false);
            string text = pd == null ? null : pd.GetValue(item) as string;
            if (string.IsNullOrEmpty(text))
                return;
            Point at = PointToScreen(new Point(Math.Max(Width, DropDownWidth) + 2, Height + itemBounds.Top));
            _itemTip = ScreenTip.Show(new ScreenTipData(this) { Text = text }, at);
        }

        private void HideItemScreenTip()
        {
            _itemTipIndex = -1;
            if (_itemTip != null)
            {
                _itemTip.Dispose();
                _itemTip = null;
            }
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            HideItemScreenTip();
            base.OnDropDownClosed(e);
        }

        /// <summary>Draws one item of the drop-down list (owner-drawn modes).</summary>
        protected virtual void OnDrawItem(DrawComboBoxItemEventArgs e)
        {
        }

        /// <summary>Paints the editor area: the label, the image and the selected item's text.</summary>
        protected virtual void OnPaintForeground(PaintEventArgs e)
        {
            var logic = (ControlWithLabelLogic<ComboBox, ComboBoxSkin, ComboBoxPaintInformation>)Logic;
            logic.PaintLabel(e);
            logic.PaintImage(e);
            if (SelectedIndex >= 0)
            {
                TextFormatFlags align = _textAlign == HorizontalAlignment.Right ? TextFormatFlags.Right : _textAlign == HorizontalAlignment.Center ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left;
                TextRenderer.DrawText(e.Graphics, GetItemText(SelectedItem), Font, logic.EditorAreaBounds, logic.TextColor,
                    align | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis);
            }
        }
        #endregion

        #region Selection
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            _previousIndex = _currentIndex;
            _currentIndex = SelectedIndex;
            OnSelectedIndexChanged();
        }

        /// <summary>Called after the selected index changed; raises SelectedIndexChanged.</summary>
        protected virtual void OnSelectedIndexChanged()
        {
            base.OnSelectedIndexChanged(EventArgs.Empty);
        }

        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            // The selection may or may not have been reported as changed yet.
            int before = SelectedIndex == _currentIndex ? _previousIndex : _currentIndex;
            int picked = SelectedIndex;
            _committed = false;
            CommitSelectionChange(new ComboBoxDropDownListItem(picked, picked >= 0 && picked < Items.Count ? Items[picked] : null));
            if (!_committed && SelectedIndex != before)
                SelectedIndex = before;
        }

        /// <summary>Makes the picked item the selection and raises SelectionChangeCommitted.</summary>
        protected virtual void CommitSelectionChange(ComboBoxDropDownListItem selectedItem)
        {
            _committed = true;
            if (SelectedIndex != selectedItem.ItemIndex)
                SelectedIndex = selectedItem.ItemIndex;
            OnSelectionChangeCommitted();
        }

        /// <summary>Raises SelectionChangeCommitted.</summary>
        protected virtual void OnSelectionChangeCommitted()
        {
            base.OnSelectionChangeCommitted(EventArgs.Empty);
        }
        #endregion
    }
}
