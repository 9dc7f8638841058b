// Stand-in for the Elegant.Ui control library (third-party WinForms controls, not served by any
// registry). This file: popups (a borderless, non-activating WinForms form holding one child
// control), popup menus (a popup stacking controls such as buttons and separators) and screen tips
// (a popup showing a caption and a text).
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui
{
    /// <summary>Where a popup opens.</summary>
    public enum PopupPlacementMode
    {
        /// <summary>At PlacementOffset from the owner's top-left corner (on screen without an owner).</summary>
        BottomLeft,
        /// <summary>At PlacementOffset, which is a point on the screen.</summary>
        MousePoint,
    }

    /// <summary>
    /// A window that floats above the application without taking the focus, showing Child. A press
    /// of a mouse button outside it hides it (on the owner only if HideByClickingOnParentControl).
    /// </summary>
    [DesignerCategory("Code")]
    public class Popup : Component
    {
        /// <summary>The window of a popup.</summary>
        internal sealed class PopupForm : Form
        {
            internal PopupForm()
            {
                FormBorderStyle = FormBorderStyle.None;
                ShowInTaskbar = false;
                StartPosition = FormStartPosition.Manual;
                TopMost = true;
                KeyPreview = true;
            }

            protected override bool ShowWithoutActivation
            {
                get { return true; }
            }

            protected override CreateParams CreateParams
            {
                get
                {
                    const int WS_EX_TOOLWINDOW = 0x80, WS_EX_NOACTIVATE = 0x08000000;
                    CreateParams cp = base.CreateParams;
                    cp.ExStyle |= WS_EX_TOOLWINDOW | WS_EX_NOACTIVATE;
                    return cp;
                }
            }
        }

        /// <summary>Hides the popup when a mouse button goes down outside it.</summary>
        private sealed class ClickAwayFilter : IMessageFilter
        {
            private readonly Popup _popup;

            internal ClickAwayFilter(Popup popup)
            {
                _popup = popup;
            }

            public bool PreFilterMessage(ref Message m)
            {
                const int WM_LBUTTONDOWN = 0x201, WM_RBUTTONDOWN = 0x204, WM_MBUTTONDOWN = 0x207, WM_NCLBUTTONDOWN = 0xA1;
                if ((m.Msg == WM_LBUTTONDOWN || m.Msg == WM_RBUTTONDOWN || m.Msg == WM_MBUTTONDOWN || m.Msg == WM_NCLBUTTONDOWN) && !HasOpenDropDown(_popup._form))
                {
                    Point p = Cursor.Position;
                    if (_popup._form != null && !_popup._form.Bounds.Contains(p))
                    {
                        System.Windows.Forms.Control owner = _popup.Owner;
                        bool onOwner = owner != null && owner.IsHandleCreated && owner.RectangleToScreen(owner.ClientRectangle).Contains(p);
                        if (!onOwner || _popup.HideByClickingOnParentControl)
                            _popup.Hide();
                    }
                }
                return false;
            }

            /// <summary>True while a combo box on the popup shows its list (a window of its own).</summary>
            private static bool HasOpenDropDown(System.Windows.Forms.Control parent)
            {
                if (parent == null)
                    return false;
                foreach (System.Windows.Forms.Control c in parent.Controls)
                {
                    var combo = c as System.Windows.Forms.ComboBox;
                    if ((combo != null && combo.DroppedDown) || HasOpenDropDown(c))
                        return true;
                }
                return false;
            }
        }

        private PopupForm _form;
        private System.Windows.Forms.Control _child;
        private ClickAwayFilter _filter;
        private bool _withOwner;

        public Popup()
        {
            HideByClickingOnParentControl = true;
            PlacementMode = PopupPlacementMode.BottomLeft;
        }

        /// <summary>The control the popup belongs to; placement is relative to it.</summary>
        public System.Windows.Forms.Control Owner { get; set; }

        public PopupPlacementMode PlacementMode { get; set; }

        /// <summary>The offset from the owner's top-left corner, or the screen point (see PlacementMode).</summary>
        public Size PlacementOffset { get; set; }

        /// <summary>Whether a press on the owner hides the popup.</summary>
        public bool HideByClickingOnParentControl { get; set; }

        /// <summary>The control shown in the popup.</summary>
        public System.Windows.Forms.Control Child
        {
            get { return _child; }
            set
            {
                if (_child == value)
                    return;
                if (_child != null && _form != null)
                    _form.Controls.Remove(_child);
                _child = value;
                if (value != null)
                {
                    // The window takes the child's size, so that docking keeps it.
                    GetForm().ClientSize = value.Size;
                    value.Dock = DockStyle.Fill;
                    GetForm().Controls.Add(value);
                }
            }
        }

        /// <summary>The popup's window.</summary>
        public Form GetForm()
        {
            if (_form == null)
            {
                _form = new PopupForm();
                _form.VisibleChanged += (s, e) =>
                {
                    // The window may also be hidden directly (a grid hides its cell editor).
                    if (!_form.Visible)
                        RemoveFilter();
                    OnVisibleChanged(e);
                };
                _form.KeyDown += (s, e) =>
                {
                    if (e.KeyCode == Keys.Escape)
                        Hide();
                };
            }
            return _form;
        }

        public bool Visible
        {
            get { return _form != null && _form.Visible; }
        }

        public event EventHandler Showing;
        public event EventHandler VisibleChanged;

        protected virtual void OnShowing(EventArgs e)
        {
            if (Showing != null)
                Showing(this, e);
        }

        protected virtual void OnVisibleChanged(EventArgs e)
        {
            if (VisibleChanged != null)
                VisibleChanged(this, e);
        }

        /// <summary>The size the popup wants: its child's.</summary>
        public virtual Size PreferredSize
        {
            get { return _child != null ? _child.Size : GetForm().Size; }
        }

        /// <summary>Where the popup is, or would be when shown now, on the screen.</summary>
        public Rectangle ActualBounds
        {
            get { return new Rectangle(PlacementLocation(_withOwner || !Visible), PreferredSize); }
        }

        private Point PlacementLocation(bool withOwner)
        {
            if (withOwner && PlacementMode != PopupPlacementMode.MousePoint && Owner != null)
            {
                Point origin = Owner.PointToScreen(Point.Empty);
                return new Point(origin.X + PlacementOffset.Width, origin.Y + PlacementOffset.Height);
            }
            return new Point(PlacementOffset.Width, PlacementOffset.Height);
        }

        /// <summary>Shows the popup placed by PlacementMode and PlacementOffset; Showing is raised first.</summary>
        public void Show()
        {
            ShowCore(true);
        }

        /// <summary>Shows the popup with PlacementOffset as a point on the screen.</summary>
        public void ShowWithoutOwner()
        {
            ShowCore(false);
        }

        private void ShowCore(bool withOwner)
        {
            _withOwner = withOwner;
            OnShowing(EventArgs.Empty);
            Size size = PreferredSize;
            PrepareContent(size);
            Form form = GetForm();
            form.Bounds = new Rectangle(PlacementLocation(_withOwner), size);
            if (!form.Visible)
            {
                if (_filter == null)
                {
                    _filter = new ClickAwayFilter(this);
                    Application.AddMessageFilter(_filter);
                }
                form.Show();
            }
        }

        /// <summary>Called before the window is placed and shown at the given size.</summary>
        internal virtual void PrepareContent(Size size)
        {
        }

        private void RemoveFilter()
        {
            if (_filter != null)
            {
                Application.RemoveMessageFilter(_filter);
                _filter = null;
            }
        }

        public void Hide()
        {
            RemoveFilter();
            if (_form != null && _form.Visible)
                _form.Hide();
            ContentHidden();
        }

        /// <summary>Called after the window was hidden.</summary>
        internal virtual void ContentHidden()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Hide();
                if (_form != null)
                {
                    _form.Dispose();
                    _form = null;
                }
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// A popup listing controls top to bottom, each as wide as the widest. Clicking a button on it
    /// closes it.
    /// </summary>
    [DesignerCategory("Code")]
    public class PopupMenu : Popup, ISupportInitialize
    {
        private const int MinimumWidth = 120;
        private const int SeparatorHeight = 7;
        private readonly MenuItemCollection _items;
        private readonly Panel _panel = new Panel { UseVisualThemeForBackground = false, BackColor = SystemColors.Window };
        private int _initCount;

        /// <summary>The controls of a menu.</summary>
        public class MenuItemCollection : Collection<System.Windows.Forms.Control>
        {
            private readonly PopupMenu _menu;

            internal MenuItemCollection(PopupMenu menu)
            {
                _menu = menu;
            }

            protected override void InsertItem(int index, System.Windows.Forms.Control item)
            {
                base.InsertItem(index, item);
                item.Click += _menu.ItemClicked;
            }

            protected override void RemoveItem(int index)
            {
                this[index].Click -= _menu.ItemClicked;
                _menu._panel.Controls.Remove(this[index]);
                base.RemoveItem(index);
            }

            protected override void SetItem(int index, System.Windows.Forms.Control item)
            {
                RemoveItem(index);
                InsertItem(index, item);
            }

            protected override void ClearItems()
            {
                while (Count > 0)
                    RemoveItem(Count - 1);
            }
        }

        public PopupMenu()
        {
            _items = new MenuItemCollection(this);
            Child = _panel;
        }

        public MenuItemCollection Items
        {
            get { return _items; }
        }

        public void BeginInit()
        {
            _initCount++;
        }

        public void EndInit()
        {
            if (_initCount > 0)
                _initCount--;
        }

        private void ItemClicked(object sender, EventArgs e)
        {
            if (sender is Button)
                Hide();
        }

        // Items stay off the window while it is hidden, so that their own Visible says whether
        // they are shown.
        private static int RowHeight(System.Windows.Forms.Control item)
        {
            return item.Height > 0 ? item.Height : SeparatorHeight;
        }

        public override Size PreferredSize
        {
            get
            {
                int width = MinimumWidth, height = 2;
                foreach (System.Windows.Forms.Control item in _items)
                {
                    if (!item.Visible)
                        continue;
                    width = Math.Max(width, item.GetPreferredSize(Size.Empty).Width + 2);
                    height += RowHeight(item);
                }
                return new Size(width, height);
            }
        }

        internal override void PrepareContent(Size size)
        {
            if (_initCount > 0)
                return;
            _panel.SuspendLayout();
            int y = 1;
            foreach (System.Windows.Forms.Control item in _items)
            {
                bool visible = item.Visible;
                if (item.Parent != _panel)
                    _panel.Controls.Add(item);
                if (visible)
                {
                    int h = RowHeight(item);
                    item.SetBounds(1, y, size.Width - 2, h);
                    y += h;
                }
                else
                {
                    item.Bounds = Rectangle.Empty;
                }
            }
            _panel.ResumeLayout(false);
        }

        internal override void ContentHidden()
        {
            foreach (System.Windows.Forms.Control item in _items)
                _panel.Controls.Remove(item);
        }
    }

    /// <summary>What a screen tip shows for a control.</summary>
    public class ScreenTipData
    {
        public ScreenTipData(System.Windows.Forms.Control control)
        {
            Control = control;
        }

        public System.Windows.Forms.Control Control { get; private set; }
        public string Caption { get; set; }
        public string Text { get; set; }

        internal bool IsEmpty
        {
            get { return string.IsNullOrEmpty(Caption) && string.IsNullOrEmpty(Text); }
        }
    }

    /// <summary>A shown screen tip.</summary>
    [DesignerCategory("Code")]
    public class ScreenTipPopup : Popup
    {
        internal ScreenTipPopup()
        {
        }
    }

    /// <summary>Shows screen tips: the caption in bold over the text, wrapped at the skin's TextAreaWidth.</summary>
    public static class ScreenTip
    {
        private static ScreenTipPopup _hoverTip;

        /// <summary>The content control of a screen tip.</summary>
        private sealed class TipContent : System.Windows.Forms.Control
        {
            private readonly ScreenTipData _data;
            private readonly ScreenTipSkin _skin;
            private readonly int _textAreaWidth;

            internal TipContent(ScreenTipData data, ScreenTipSkin skin)
            {
                _data = data;
                _skin = skin;
                // The width in the skin at the time of showing; callers may change it afterwards.
                _textAreaWidth = skin.TextAreaWidth;
                SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
                BackColor = SystemColors.Info;
                ForeColor = SystemColors.InfoText;
                Size = Measure();
            }


            private Size CaptionSize
            {
                get { return string.IsNullOrEmpty(_data.Caption) ? Size.Empty : TextRenderer.MeasureText(_data.Caption, _skin.CaptionFont, new Size(_textAreaWidth, 0), TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix); }
            }

            private Size TextSize
            {
                get { return string.IsNullOrEmpty(_data.Text) ? Size.Empty : TextRenderer.MeasureText(_data.Text, _skin.TextFont, new Size(_textAreaWidth, 0), TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix); }
            }

            private Size Measure()
            {
                Padding p = _skin.DefaultPadding, t = _skin.TextPadding;
                Size caption = CaptionSize, text = TextSize;
                int gap = caption.IsEmpty || text.IsEmpty ? 0 : 4;
                return new Size(p.Horizontal + t.Horizontal + Math.Max(caption.Width, text.Width), p.Vertical + t.Vertical + caption.Height + gap + text.Height);
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                Padding p = _skin.DefaultPadding, t = _skin.TextPadding;
                var frame = new Rectangle(0, 0, Width - p.Right + p.Left - 1, Height - p.Bottom + p.Top - 1);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, frame);
                Size caption = CaptionSize;
                int x = p.Left + t.Left, y = p.Top + t.Top;
                if (!caption.IsEmpty)
                {
                    TextRenderer.DrawText(e.Graphics, _data.Caption, _skin.CaptionFont, new Rectangle(x, y, _textAreaWidth, caption.Height), ForeColor, TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix);
                    y += caption.Height + 4;
                }
                if (!string.IsNullOrEmpty(_data.Text))
                    TextRenderer.DrawText(e.Graphics, _data.Text, _skin.TextFont, new Rectangle(x, y, _textAreaWidth, Height - y), ForeColor, TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix);
            }
        }

        /// <summary>Shows a screen tip with its top-left corner at a point on the screen.</summary>
        public static ScreenTipPopup Show(ScreenTipData data, Point screenLocation)
        {
            var skin = (ScreenTipSkin)SkinManager.GetSkin("ScreenTip", typeof(ScreenTipSkin));
            var popup = new ScreenTipPopup { Owner = data.Control };
            popup.Child = new TipContent(data, skin);
            popup.PlacementMode = PopupPlacementMode.MousePoint;
            popup.PlacementOffset = new Size(screenLocation.X, screenLocation.Y);
            popup.Show();
            return popup;
        }

        /// <summary>Shows a control's own screen tip below the pointer until the pointer leaves the control.</summary>
        internal static void ShowFor(System.Windows.Forms.Control control, ScreenTipData data)
        {
            HideHoverTip();
            Point p = Cursor.Position;
            _hoverTip = Show(data, new Point(p.X, p.Y + Cursor.Current.Size.Height / 2 + 4));
            EventHandler leave = null;
            MouseEventHandler down = null;
            leave = (s, e) =>
            {
                control.MouseLeave -= leave;
                control.MouseDown -= down;
                HideHoverTip();
            };
            down = (s, e) => leave(s, e);
            control.MouseLeave += leave;
            control.MouseDown += down;
        }

        private static void HideHoverTip()
        {
            if (_hoverTip != null)
            {
                _hoverTip.Dispose();
                _hoverTip = null;
            }
        }
    }
}
