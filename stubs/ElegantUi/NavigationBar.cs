// Stand-in for the Elegant.Ui control library (third-party WinForms controls, not served by any
// registry). This file: the grouped navigation bar, an accordion of groups. Each visible group
// shows a header; the selected group's content fills the height the headers leave. Headers are
// drawn by the bar's paint manager, whose glyph fields the add-in recolours per theme.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui
{
    /// <summary>Draws the group headers of grouped navigation bars.</summary>
    public interface IGroupedNavigationBarPaintManager : IPaintManager
    {
        void PaintGroupHeaderBackground(NavigationBarGroupHeader header, Graphics g);
        void PaintGroupHeaderForeground(NavigationBarGroupHeader header, Graphics g);
    }

    /// <summary>
    /// The header painter: one background glyph per header state (normal, hovered, pressed for the
    /// open group, pressed and hovered), the title in GroupedNavigationBar.GroupHeaderColor (or the
    /// control text colour while that is Transparent) and, unless HideDividers, a divider below.
    /// </summary>
    public class GroupedNavigationBarPaintManager : IGroupedNavigationBarPaintManager
    {
        private Glyph _GroupHeaderBackgroundNormalGlyph = new Glyph(SystemColors.Control);
        private Glyph _GroupHeaderBackgroundHoveredGlyph = new Glyph(SystemColors.ControlLight);
        private Glyph _GroupHeaderBackgroundPressedGlyph = new Glyph(SystemColors.ControlLight);
        private Glyph _GroupHeaderBackgroundPressedHoveredGlyph = new Glyph(SystemColors.ControlLightLight);

        public void PaintGroupHeaderBackground(NavigationBarGroupHeader header, Graphics g)
        {
            bool open = header.Group.IsSelected;
            Glyph glyph = open
                ? (header.Hovered ? _GroupHeaderBackgroundPressedHoveredGlyph : _GroupHeaderBackgroundPressedGlyph)
                : (header.Hovered ? _GroupHeaderBackgroundHoveredGlyph : _GroupHeaderBackgroundNormalGlyph);
            glyph.Render(header, g, header.ClientRectangle);
            if (!GroupedNavigationBar.HideDividers)
                g.DrawLine(SystemPens.ControlDark, 0, header.Height - 1, header.Width, header.Height - 1);
        }

        public void PaintGroupHeaderForeground(NavigationBarGroupHeader header, Graphics g)
        {
            Color c = GroupedNavigationBar.GroupHeaderColor == Color.Transparent ? SystemColors.ControlText : GroupedNavigationBar.GroupHeaderColor;
            Rectangle r = Rectangle.Inflate(header.ClientRectangle, -6, 0);
            int x = r.Left;
            if (header.Group.Image != null)
            {
                g.DrawImageUnscaled(header.Group.Image, x, (header.Height - header.Group.Image.Height) / 2);
                x += header.Group.Image.Width + 4;
            }
            TextRenderer.DrawText(g, header.Group.Text, header.Font, Rectangle.FromLTRB(x, r.Top, r.Right, r.Bottom), header.Enabled ? c : SystemColors.GrayText,
                TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis);
        }
    }

    /// <summary>Hands out the paint managers the navigation bars draw with.</summary>
    public class NavigationBarPaintManagerFactory
    {
        private IGroupedNavigationBarPaintManager _groupedNavigationBarPaintManager = new GroupedNavigationBarPaintManager();

        public IGroupedNavigationBarPaintManager GroupedNavigationBarPaintManager
        {
            get { return _groupedNavigationBarPaintManager; }
            set { _groupedNavigationBarPaintManager = value ?? new GroupedNavigationBarPaintManager(); }
        }
    }

    /// <summary>One group of a navigation bar: a header title and the control shown while it is open.</summary>
    [DesignerCategory("Code")]
    public class NavigationBarGroup : Component
    {
        private string _text = "";
        private Image _image;
        private bool _visible = true;
        private System.Windows.Forms.Control _contentControl;

        /// <summary>The bar the group is on, or null.</summary>
        [Browsable(false)]
        public GroupedNavigationBar Owner { get; internal set; }

        public string Text
        {
            get { return _text; }
            set
            {
                _text = value ?? "";
                Changed();
            }
        }

        public Image Image
        {
            get { return _image; }
            set
            {
                _image = value;
                Changed();
            }
        }

        /// <summary>A hidden group shows neither its header nor its content.</summary>
        public bool Visible
        {
            get { return _visible; }
            set
            {
                if (_visible != value)
                {
                    _visible = value;
                    Changed();
                }
            }
        }

        /// <summary>The control shown below the header while the group is open.</summary>
        public System.Windows.Forms.Control ContentControl
        {
            get { return _contentControl; }
            set
            {
                if (_contentControl == value)
                    return;
                if (Owner != null && _contentControl != null)
                    Owner.Controls.Remove(_contentControl);
                _contentControl = value;
                if (Owner != null && value != null)
                    Owner.Controls.Add(value);
                Changed();
            }
        }

        /// <summary>True for the open group of its bar.</summary>
        [Browsable(false)]
        public bool IsSelected
        {
            get { return Owner != null && Owner.SelectedGroup == this; }
        }

        private void Changed()
        {
            if (Owner != null)
                Owner.GroupChanged(this);
        }
    }

    /// <summary>The header of a group: clicking it opens the group.</summary>
    [DesignerCategory("Code")]
    public class NavigationBarGroupHeader : Control
    {
        internal NavigationBarGroupHeader(NavigationBarGroup group)
        {
            Group = group;
            SetStyle(ControlStyles.Selectable, false);
            TabStop = false;
        }

        public NavigationBarGroup Group { get; private set; }

        public override Size GetPreferredSize(Size proposedSize)
        {
            int h = Font.Height + 10;
            if (Group.Image != null)
                h = Math.Max(h, Group.Image.Height + 6);
            return new Size(proposedSize.Width, h);
        }

        protected override void OnHoveredChanged(EventArgs e)
        {
            base.OnHoveredChanged(e);
            Invalidate();
        }

        protected override void PaintBackground(PaintEventArgs e)
        {
            GroupedNavigationBar.NavigationBarPaintManagerFactory.GroupedNavigationBarPaintManager.PaintGroupHeaderBackground(this, e.Graphics);
        }

        protected override void OnPaintForeground(PaintEventArgs e)
        {
            GroupedNavigationBar.NavigationBarPaintManagerFactory.GroupedNavigationBarPaintManager.PaintGroupHeaderForeground(this, e.Graphics);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (Group.Owner != null)
                Group.Owner.SelectedGroup = Group;
        }
    }

    /// <summary>The groups of a navigation bar, in display order.</summary>
    public class NavigationBarGroupCollection : Collection<NavigationBarGroup>
    {
        private readonly GroupedNavigationBar _owner;

        internal NavigationBarGroupCollection(GroupedNavigationBar owner)
        {
            _owner = owner;
        }

        protected override void InsertItem(int index, NavigationBarGroup item)
        {
            base.InsertItem(index, item);
            _owner.Attach(item);
        }

        protected override void RemoveItem(int index)
        {
            NavigationBarGroup item = this[index];
            base.RemoveItem(index);
            _owner.Detach(item);
        }

        protected override void SetItem(int index, NavigationBarGroup item)
        {
            NavigationBarGroup old = this[index];
            base.SetItem(index, item);
            _owner.Detach(old);
            _owner.Attach(item);
        }

        protected override void ClearItems()
        {
            var old = new NavigationBarGroup[Count];
            CopyTo(old, 0);
            base.ClearItems();
            foreach (NavigationBarGroup g in old)
                _owner.Detach(g);
        }
    }

    /// <summary>
    /// An accordion of groups: the visible groups' headers stack from the top and the selected
    /// group's content takes the height that is left, right below its header.
    /// </summary>
    [DesignerCategory("Code")]
    public class GroupedNavigationBar : Control
    {
        private static readonly NavigationBarPaintManagerFactory _factory = new NavigationBarPaintManagerFactory();
        private static bool _hideDividers;
        private static Color _groupHeaderColor = Color.Transparent;

        private readonly NavigationBarGroupCollection _groups;
        private readonly System.Collections.Generic.Dictionary<NavigationBarGroup, NavigationBarGroupHeader> _headers =
            new System.Collections.Generic.Dictionary<NavigationBarGroup, NavigationBarGroupHeader>();
        private NavigationBarGroup _selectedGroup;

        public GroupedNavigationBar()
        {
            _groups = new NavigationBarGroupCollection(this);
        }

        /// <summary>Where the bars get their paint managers.</summary>
        public static NavigationBarPaintManagerFactory NavigationBarPaintManagerFactory
        {
            get { return _factory; }
        }

        /// <summary>When true, no divider is drawn below group headers.</summary>
        public static bool HideDividers
        {
            get { return _hideDividers; }
            set { _hideDividers = value; }
        }

        /// <summary>The colour of header titles; Transparent uses the control text colour.</summary>
        public static Color GroupHeaderColor
        {
            get { return _groupHeaderColor; }
            set { _groupHeaderColor = value; }
        }

        protected override bool IsContainer
        {
            get { return true; }
        }

        protected override string SkinName
        {
            get { return "Panel"; }
        }

        public NavigationBarGroupCollection Groups
        {
            get { return _groups; }
        }

        /// <summary>The open group, or null.</summary>
        [Browsable(false)]
        public NavigationBarGroup SelectedGroup
        {
            get { return _selectedGroup; }
            set
            {
                if (_selectedGroup == value || (value != null && value.Owner != this))
                    return;
                NavigationBarGroup old = _selectedGroup;
                _selectedGroup = value;
                if (old != null)
                    _headers[old].Invalidate();
                if (value != null)
                    _headers[value].Invalidate();
                PerformLayout();
                OnSelectedGroupChanged(EventArgs.Empty);
            }
        }

        public event EventHandler SelectedGroupChanged;

        protected virtual void OnSelectedGroupChanged(EventArgs e)
        {
            if (SelectedGroupChanged != null)
                SelectedGroupChanged(this, e);
        }

        public NavigationBarGroupHeader GetHeaderByGroup(NavigationBarGroup group)
        {
            NavigationBarGroupHeader header;
            return _headers.TryGetValue(group, out header) ? header : null;
        }

        internal void Attach(NavigationBarGroup group)
        {
            group.Owner = this;
            var header = new NavigationBarGroupHeader(group);
            _headers[group] = header;
            Controls.Add(header);
            if (group.ContentControl != null)
                Controls.Add(group.ContentControl);
            if (_selectedGroup == null && group.Visible)
                _selectedGroup = group;
            PerformLayout();
        }

        internal void Detach(NavigationBarGroup group)
        {
            NavigationBarGroupHeader header;
            if (_headers.TryGetValue(group, out header))
            {
                _headers.Remove(group);
                Controls.Remove(header);
                header.Dispose();
            }
            if (group.ContentControl != null)
                Controls.Remove(group.ContentControl);
            group.Owner = null;
            if (_selectedGroup == group)
                SelectedGroup = FirstVisibleGroup();
            PerformLayout();
        }

        internal void GroupChanged(NavigationBarGroup group)
        {
            if (_selectedGroup == group && !group.Visible)
                SelectedGroup = FirstVisibleGroup();
            else if (_selectedGroup == null && group.Visible)
                SelectedGroup = group;
            if (_headers.ContainsKey(group))
                _headers[group].Invalidate();
            PerformLayout();
        }

        private NavigationBarGroup FirstVisibleGroup()
        {
            foreach (NavigationBarGroup g in _groups)
            {
                if (g.Visible)
                    return g;
            }
            return null;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            Rectangle area = ContentRectangle;
            int headers = 0;
            foreach (NavigationBarGroup g in _groups)
            {
                if (g.Visible)
                    headers += _headers[g].PreferredSize.Height;
            }
            int contentHeight = Math.Max(0, area.Height - headers);
            int y = area.Top;
            foreach (NavigationBarGroup g in _groups)
            {
                NavigationBarGroupHeader header = _headers[g];
                header.Visible = g.Visible;
                bool open = g.Visible && g == _selectedGroup;
                if (g.Visible)
                {
                    int h = header.PreferredSize.Height;
                    header.SetBounds(area.Left, y, area.Width, h);
                    y += h;
                }
                if (g.ContentControl != null)
                {
                    if (open)
                    {
                        g.ContentControl.SetBounds(area.Left, y, area.Width, contentHeight);
                        y += contentHeight;
                    }
                    g.ContentControl.Visible = open;
                }
            }
        }
    }
}
