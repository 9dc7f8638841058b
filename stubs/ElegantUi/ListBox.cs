// Stand-in for the Elegant.Ui control library (third-party WinForms controls, not served by any
// registry). This file: the list box and checked list box. Each item is a small child control
// (ListBoxItemControl) stacked in a scrolling list, so that an item can be scrolled into view and
// drawn on its own; selection, focus and check states are kept per item index.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Elegant.Ui
{
    /// <summary>A list that reports every change through CollectionChanged.</summary>
    public class ListWithEvents<T> : Collection<T>, INotifyCollectionChanged
    {
        public event NotifyCollectionChangedEventHandler CollectionChanged;

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, item, index));
        }

        protected override void RemoveItem(int index)
        {
            T item = this[index];
            base.RemoveItem(index);
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, item, index));
        }

        protected override void SetItem(int index, T item)
        {
            T old = this[index];
            base.SetItem(index, item);
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, item, old, index));
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        protected virtual void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if (CollectionChanged != null)
                CollectionChanged(this, e);
        }
    }

    /// <summary>How the items of a list box are drawn.</summary>
    public enum ListBoxItemDrawMode
    {
        /// <summary>The list box draws the item text (and check box).</summary>
        Default,
        /// <summary>UserDefinedDrawItem draws each item, every item UserDefinedFixedHeight high.</summary>
        OwnerDrawFixedHeight,
        /// <summary>UserDefinedDrawItem draws each item.</summary>
        UserDefined,
    }

    /// <summary>The colours and check box metrics list boxes are drawn with.</summary>
    public class ListBoxPaintManager : IPaintManager
    {
        public Color ItemNormalTextColor
        {
            get { return SystemColors.WindowText; }
        }

        public Color ItemHoveredTextColor
        {
            get { return SystemColors.WindowText; }
        }

        public Color ItemSelectedTextColor
        {
            get { return SystemColors.WindowText; }
        }

        /// <summary>Pixels between an item's check box and its text.</summary>
        public int DistanceBetweenCheckBoxAndText
        {
            get { return 4; }
        }

        public Size GetItemCheckBoxSize(ListBox listBox)
        {
            return new Size(13, 13);
        }
    }

    /// <summary>The control that shows one item of a list box.</summary>
    [DesignerCategory("Code")]
    public class ListBoxItemControl : Control
    {
        internal ListBoxItemControl(ListBox owner)
        {
            Owner = owner;
            SetStyle(ControlStyles.Selectable, false);
            TabStop = false;
        }

        public ListBox Owner { get; private set; }

        /// <summary>The index of the item in the list box's Items.</summary>
        public int ItemIndex { get; internal set; }

        public object DataItem
        {
            get { return ItemIndex >= 0 && ItemIndex < Owner.Items.Count ? Owner.Items[ItemIndex] : null; }
        }

        public bool IsSelected
        {
            get { return Owner.IsItemSelected(ItemIndex); }
        }

        /// <summary>True while the pointer is over the item.</summary>
        public bool IsItemHovered
        {
            get { return Hovered; }
        }

        protected override void OnHoveredChanged(EventArgs e)
        {
            base.OnHoveredChanged(e);
            Invalidate();
        }

        protected override void PaintBackground(PaintEventArgs e)
        {
            using (var b = new SolidBrush(Owner.BackColor))
                e.Graphics.FillRectangle(b, ClientRectangle);
        }

        protected override void OnPaintForeground(PaintEventArgs e)
        {
            Owner.PaintItem(this, e.Graphics);
        }

        // The pointer acts on the list box, in the list box's coordinates.
        protected override void OnMouseDown(MouseEventArgs e)
        {
            Owner.ItemMouseDown(Translate(e));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            Owner.ItemMouseUp(Translate(e));
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            Owner.ItemMouseDoubleClick(Translate(e));
        }

        private MouseEventArgs Translate(MouseEventArgs e)
        {
            return new MouseEventArgs(e.Button, e.Clicks, e.X + Left, e.Y + Top, e.Delta);
        }
    }

    /// <summary>The control that shows one item of a checked list box.</summary>
    [DesignerCategory("Code")]
    public class CheckedListBoxItemControl : ListBoxItemControl
    {
        internal CheckedListBoxItemControl(CheckedListBox owner)
            : base(owner)
        {
        }

        public CheckState CheckState
        {
            get { return ((CheckedListBox)Owner).GetItemCheckState(ItemIndex); }
        }

        /// <summary>Where the check box lies within the item.</summary>
        public Rectangle GetCheckRectangle()
        {
            Size size = Owner.PaintManager.GetItemCheckBoxSize(Owner);
            size = new Size(ContentScale.ScaleWidth(size.Width), ContentScale.ScaleWidth(size.Height));
            return new Rectangle(1, (Height - size.Height) / 2, size.Width, size.Height);
        }
    }

    /// <summary>
    /// A list of items with single or multiple selection. Items are stacked top to bottom, each
    /// UserDefinedFixedHeight high (the font height when 0), and the list scrolls.
    /// </summary>
    [DesignerCategory("Code")]
    public class ListBox : Control
    {
        private readonly ListWithEvents<object> _items = new ListWithEvents<object>();
        private readonly List<ListBoxItemControl> _itemControls = new List<ListBoxItemControl>();
        private readonly List<bool> _selected = new List<bool>();
        private readonly ListBoxPaintManager _paintManager = new ListBoxPaintManager();
        private ListBoxItemDrawMode _itemDrawMode;
        private int _userDefinedFixedHeight;
        private int _focusedItemIndex = -1;
        private int _anchorIndex = -1;
        private string _displayMember;

        public ListBox()
        {
            SetStyle(ControlStyles.Selectable, true);
            AutoScroll = true;
            BackColor = SystemColors.Window;
            _items.CollectionChanged += ItemsChanged;
        }

        protected override bool IsContainer
        {
            get { return true; }
        }

        protected override Size DefaultSize
        {
            get { return new Size(120, 96); }
        }

        public ListWithEvents<object> Items
        {
            get { return _items; }
        }

        public ListBoxPaintManager PaintManager
        {
            get { return _paintManager; }
        }

        /// <summary>The property of each item whose value is shown; null shows the item itself.</summary>
        public string DisplayMember
        {
            get { return _displayMember; }
            set
            {
                _displayMember = value;
                Invalidate(true);
            }
        }

        public bool MultipleSelection { get; set; }

        public ListBoxItemDrawMode ItemDrawMode
        {
            get { return _itemDrawMode; }
            set
            {
                _itemDrawMode = value;
                PerformLayout();
                Invalidate(true);
            }
        }

        /// <summary>The height of every item; 0 takes it from the font.</summary>
        public int UserDefinedFixedHeight
        {
            get { return _userDefinedFixedHeight; }
            set
            {
                _userDefinedFixedHeight = value;
                PerformLayout();
            }
        }

        protected int ItemHeight
        {
            get { return _userDefinedFixedHeight > 0 ? _userDefinedFixedHeight : Font.Height + 4; }
        }

        public override Size BorderSize
        {
            get { return IsInGrid ? Size.Empty : new Size(1, 1); }
        }

        protected override string SkinName
        {
            get { return "ListBox"; }
        }

        #region Items
        private void ItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    OnItemInserted(e.NewStartingIndex);
                    break;
                case NotifyCollectionChangedAction.Remove:
                    OnItemRemoved(e.OldStartingIndex);
                    break;
                case NotifyCollectionChangedAction.Reset:
                    OnItemsCleared();
                    break;
            }
            SyncItemControls();
        }

        /// <summary>Keeps the per-item states in step with Items.</summary>
        protected virtual void OnItemInserted(int index)
        {
            _selected.Insert(index, false);
            if (_focusedItemIndex >= index)
                _focusedItemIndex++;
        }

        protected virtual void OnItemRemoved(int index)
        {
            bool wasSelected = _selected[index];
            _selected.RemoveAt(index);
            if (_focusedItemIndex == index)
                _focusedItemIndex = -1;
            else if (_focusedItemIndex > index)
                _focusedItemIndex--;
            if (wasSelected)
                OnSelectionChanged();
        }

        protected virtual void OnItemsCleared()
        {
            bool hadSelection = _selected.Contains(true);
            _selected.Clear();
            _focusedItemIndex = _anchorIndex = -1;
            if (hadSelection)
                OnSelectionChanged();
        }

        /// <summary>Makes the control of one item.</summary>
        internal virtual ListBoxItemControl CreateItemControl()
        {
            return new ListBoxItemControl(this);
        }

        private void SyncItemControls()
        {
            SuspendLayout();
            while (_itemControls.Count > _items.Count)
            {
                var c = _itemControls[_itemControls.Count - 1];
                _itemControls.RemoveAt(_itemControls.Count - 1);
                Controls.Remove(c);
                c.Dispose();
            }
            while (_itemControls.Count < _items.Count)
            {
                var c = CreateItemControl();
                _itemControls.Add(c);
                Controls.Add(c);
            }
            for (int i = 0; i < _itemControls.Count; i++)
            {
                _itemControls[i].ItemIndex = i;
                _itemControls[i].Invalidate();
            }
            ResumeLayout(true);
        }

        public ListBoxItemControl GetItemControlByItemIndex(int itemIndex)
        {
            return itemIndex >= 0 && itemIndex < _itemControls.Count ? _itemControls[itemIndex] : null;
        }

        /// <summary>The index of the item at a point of the client area, or -1.</summary>
        public int GetItemIndexAtPoint(Point point)
        {
            foreach (ListBoxItemControl c in _itemControls)
            {
                if (c.Bounds.Contains(point))
                    return c.ItemIndex;
            }
            return -1;
        }

        /// <summary>The text shown for an item: its DisplayMember property, or the item itself.</summary>
        public virtual string GetItemText(int itemIndex)
        {
            object item = _items[itemIndex];
            if (item != null && !string.IsNullOrEmpty(_displayMember))
            {
                PropertyDescriptor pd = TypeDescriptor.GetProperties(item).Find(_displayMember, true);
                if (pd != null)
                    item = pd.GetValue(item);
            }
            return item != null ? item.ToString() : "";
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            int h = ItemHeight;
            Size b = BorderSize;
            int height = _itemControls.Count * h + 2 * b.Height;
            AutoScrollMinSize = new Size(0, height);
            Point origin = AutoScrollPosition;
            // Items leave room for the vertical scroll bar, so that no horizontal one is needed.
            int width = Width - 2 * b.Width - (height > Height ? SystemInformation.VerticalScrollBarWidth : 0);
            width = Math.Max(0, width);
            for (int i = 0; i < _itemControls.Count; i++)
                _itemControls[i].SetBounds(b.Width + origin.X, b.Height + origin.Y + i * h, width, h);
            base.OnLayout(e);
        }
        #endregion

        #region Selection
        internal bool IsItemSelected(int index)
        {
            return index >= 0 && index < _selected.Count && _selected[index];
        }

        /// <summary>The indices of the selected items, in ascending order.</summary>
        public int[] SelectedItemIndices
        {
            get { return Enumerable.Range(0, _selected.Count).Where(i => _selected[i]).ToArray(); }
        }

        /// <summary>The item with the keyboard focus, or -1.</summary>
        public int FocusedItemIndex
        {
            get { return _focusedItemIndex; }
            set
            {
                if (_focusedItemIndex != value)
                {
                    InvalidateItem(_focusedItemIndex);
                    _focusedItemIndex = value;
                    InvalidateItem(value);
                }
            }
        }

        public void SetItemSelection(int itemIndex, bool selected)
        {
            if (_selected[itemIndex] == selected)
                return;
            if (selected && !MultipleSelection)
            {
                for (int i = 0; i < _selected.Count; i++)
                {
                    if (_selected[i])
                    {
                        _selected[i] = false;
                        InvalidateItem(i);
                    }
                }
            }
            _selected[itemIndex] = selected;
            InvalidateItem(itemIndex);
            OnSelectionChanged();
        }

        public void ClearSelection()
        {
            bool changed = false;
            for (int i = 0; i < _selected.Count; i++)
            {
                if (_selected[i])
                {
                    _selected[i] = false;
                    InvalidateItem(i);
                    changed = true;
                }
            }
            if (changed)
                OnSelectionChanged();
        }

        /// <summary>Selects the focused item alone.</summary>
        public void ResetSelectionToFocus()
        {
            SelectRange(_focusedItemIndex, _focusedItemIndex);
            _anchorIndex = _focusedItemIndex;
        }

        private void SelectRange(int from, int to)
        {
            int lo = Math.Min(from, to), hi = Math.Max(from, to);
            bool changed = false;
            for (int i = 0; i < _selected.Count; i++)
            {
                bool s = lo >= 0 && i >= lo && i <= hi;
                if (_selected[i] != s)
                {
                    _selected[i] = s;
                    InvalidateItem(i);
                    changed = true;
                }
            }
            if (changed)
                OnSelectionChanged();
        }

        /// <summary>Called after the selection changed.</summary>
        protected virtual void OnSelectionChanged()
        {
        }

        internal void InvalidateItem(int index)
        {
            var c = GetItemControlByItemIndex(index);
            if (c != null)
                c.Invalidate();
        }

        /// <summary>Acts on a press of an item: focus, selection and (in subclasses) check boxes.</summary>
        protected virtual void ProcessItemClick(int index, MouseEventArgs e)
        {
            if (MultipleSelection && (ModifierKeys & Keys.Control) != 0)
            {
                FocusedItemIndex = index;
                _anchorIndex = index;
                SetItemSelection(index, !_selected[index]);
            }
            else if (MultipleSelection && (ModifierKeys & Keys.Shift) != 0 && _anchorIndex >= 0)
            {
                FocusedItemIndex = index;
                SelectRange(_anchorIndex, index);
            }
            else
            {
                FocusedItemIndex = index;
                ResetSelectionToFocus();
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (CanFocus)
                Focus();
            int index = GetItemIndexAtPoint(e.Location);
            if (index >= 0 && (e.Button == MouseButtons.Left || (e.Button == MouseButtons.Right && !_selected[index])))
                ProcessItemClick(index, e);
            base.OnMouseDown(e);
        }

        /// <summary>Raises MouseDown without the list box's own selection handling.</summary>
        protected void CallBaseOnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
        }

        internal void ItemMouseDown(MouseEventArgs e)
        {
            OnMouseDown(e);
        }

        internal void ItemMouseUp(MouseEventArgs e)
        {
            OnMouseUp(e);
            OnMouseClick(e);
            OnClick(e);
        }

        internal void ItemMouseDoubleClick(MouseEventArgs e)
        {
            OnMouseDoubleClick(e);
            OnDoubleClick(e);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Home:
                case Keys.End:
                case Keys.Space:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || _items.Count == 0)
                return;
            int index = _focusedItemIndex;
            switch (e.KeyCode)
            {
                case Keys.Up: index = Math.Max(0, index - 1); break;
                case Keys.Down: index = Math.Min(_items.Count - 1, index + 1); break;
                case Keys.Home: index = 0; break;
                case Keys.End: index = _items.Count - 1; break;
                case Keys.Space:
                    if (index >= 0)
                        ProcessSpace(index);
                    e.Handled = true;
                    return;
                default:
                    return;
            }
            e.Handled = true;
            FocusedItemIndex = index;
            if (MultipleSelection && e.Shift && _anchorIndex >= 0)
                SelectRange(_anchorIndex, index);
            else if (!e.Control)
                ResetSelectionToFocus();
            ScrollControlIntoView(GetItemControlByItemIndex(index));
        }

        /// <summary>Space flips the selection of the focused item.</summary>
        protected virtual void ProcessSpace(int index)
        {
            SetItemSelection(index, !_selected[index]);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate(true);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate(true);
        }
        #endregion

        #region Painting
        internal void PaintItem(ListBoxItemControl itemControl, Graphics g)
        {
            if (itemControl.ItemIndex < 0 || itemControl.ItemIndex >= _items.Count)
                return;
            if (_itemDrawMode == ListBoxItemDrawMode.Default)
                DefaultDrawItem(itemControl, g);
            else
                UserDefinedDrawItem(itemControl, g);
            if (Focused && itemControl.ItemIndex == _focusedItemIndex && ShowFocusCues)
                System.Windows.Forms.ControlPaint.DrawFocusRectangle(g, itemControl.ClientRectangle);
        }

        /// <summary>The list box's own drawing of an item: background and text.</summary>
        protected virtual void DefaultDrawItem(ListBoxItemControl itemControl, Graphics g)
        {
            PaintItemBackground(itemControl, itemControl.IsSelected, itemControl.IsItemHovered, g, itemControl.ClientRectangle);
            PaintItemText(itemControl, g, 2);
        }

        protected void PaintItemText(ListBoxItemControl itemControl, Graphics g, int left)
        {
            Color c = itemControl.IsSelected ? _paintManager.ItemSelectedTextColor : itemControl.IsItemHovered ? _paintManager.ItemHoveredTextColor : itemControl.ForeColor;
            Rectangle r = itemControl.ClientRectangle;
            TextRenderer.DrawText(g, GetItemText(itemControl.ItemIndex), itemControl.Font, Rectangle.FromLTRB(left, r.Top, r.Right, r.Bottom),
                Enabled ? c : SystemColors.GrayText, TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis);
        }

        /// <summary>Draws an item in the owner-drawn modes.</summary>
        protected virtual void UserDefinedDrawItem(ListBoxItemControl itemControl, Graphics g)
        {
        }

        /// <summary>Fills an item with the selected or hovered look.</summary>
        protected void PaintItemBackground(ListBoxItemControl itemControl, bool selected, bool hovered, Graphics g, Rectangle rect)
        {
            if (selected || hovered)
                SkinManager.GetGlyph(selected ? "ComboBoxDropDownList.ListItem.Selection" : "ComboBoxDropDownList.Hovered.Background").Render(itemControl, g, rect);
        }

        protected override void PaintBorder(Graphics g, Rectangle rect)
        {
            SkinManager.GetGlyph("TextBox.Normal.Border").Render(this, g, rect);
        }

        public override bool FocusCuesAllowed
        {
            get { return true; }
        }
        #endregion
    }

    /// <summary>A list box whose items carry a check state, shown as a check box when ShowCheckBoxes is on.</summary>
    [DesignerCategory("Code")]
    public class CheckedListBox : ListBox
    {
        private readonly List<CheckState> _checkStates = new List<CheckState>();
        private bool _showCheckBoxes = true;

        public bool ShowCheckBoxes
        {
            get { return _showCheckBoxes; }
            set
            {
                _showCheckBoxes = value;
                Invalidate(true);
            }
        }

        internal override ListBoxItemControl CreateItemControl()
        {
            return new CheckedListBoxItemControl(this);
        }

        protected override void OnItemInserted(int index)
        {
            _checkStates.Insert(index, CheckState.Unchecked);
            base.OnItemInserted(index);
        }

        protected override void OnItemRemoved(int index)
        {
            _checkStates.RemoveAt(index);
            base.OnItemRemoved(index);
        }

        protected override void OnItemsCleared()
        {
            _checkStates.Clear();
            base.OnItemsCleared();
        }

        public CheckState GetItemCheckState(int itemIndex)
        {
            return _checkStates[itemIndex];
        }

        public void SetItemCheckState(int itemIndex, CheckState state)
        {
            if (_checkStates[itemIndex] != state)
            {
                _checkStates[itemIndex] = state;
                InvalidateItem(itemIndex);
                OnItemCheckStateChanged(itemIndex);
            }
        }

        /// <summary>The indices of the checked items, in ascending order.</summary>
        public int[] CheckedItemIndices
        {
            get { return Enumerable.Range(0, _checkStates.Count).Where(i => _checkStates[i] == CheckState.Checked).ToArray(); }
        }

        /// <summary>Called after an item's check state changed.</summary>
        protected virtual void OnItemCheckStateChanged(int itemIndex)
        {
        }

        private void ToggleCheck(int index)
        {
            if (UserInteractionEnabled)
                SetItemCheckState(index, _checkStates[index] == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked);
        }

        /// <summary>A press on an item's check box flips it; elsewhere the item is selected.</summary>
        protected override void ProcessItemClick(int index, MouseEventArgs e)
        {
            var c = (CheckedListBoxItemControl)GetItemControlByItemIndex(index);
            if (_showCheckBoxes && e.Button == MouseButtons.Left && c.GetCheckRectangle().Contains(e.X - c.Left, e.Y - c.Top))
            {
                FocusedItemIndex = index;
                ToggleCheck(index);
                return;
            }
            base.ProcessItemClick(index, e);
        }

        /// <summary>Space flips the focused item's check box.</summary>
        protected override void ProcessSpace(int index)
        {
            if (_showCheckBoxes)
                ToggleCheck(index);
            else
                base.ProcessSpace(index);
        }

        protected override void DefaultDrawItem(ListBoxItemControl itemControl, Graphics g)
        {
            PaintItemBackground(itemControl, itemControl.IsSelected, itemControl.IsItemHovered, g, itemControl.ClientRectangle);
            int left = 2;
            if (_showCheckBoxes)
            {
                var c = (CheckedListBoxItemControl)itemControl;
                Rectangle r = c.GetCheckRectangle();
                string name = c.CheckState == CheckState.Checked ? "CheckBox.SmallImage.Checked.Check"
                    : c.CheckState == CheckState.Indeterminate ? "CheckBox.SmallImage.Indeterminated.Check"
                    : "CheckBox.SmallImage.Normal.Check";
                if (!Enabled)
                    name = c.CheckState == CheckState.Checked ? "CheckBox.SmallImage.CheckedDisabled.Check" : "CheckBox.SmallImage.Disabled.Check";
                SkinManager.GetGlyph(name).Render(c, g, r);
                left = r.Right + PaintManager.DistanceBetweenCheckBoxAndText;
            }
            PaintItemText(itemControl, g, left);
        }
    }
}
