// Stand-in for the Elegant.Ui control library (third-party WinForms controls, not served by any
// registry). This file: the common base of the library's own controls (Control, on a WinForms
// ScrollableControl so that item lists and panels can scroll), its scrollable panels, the extra
// style flags and the label logic of input controls. Painting and behaviour are plain WinForms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui
{
    /// <summary>
    /// Style flags of the library. Those with a WinForms namesake are applied as that ControlStyles
    /// flag; OpaqueMarginArea only records that the margin area is painted opaque.
    /// </summary>
    [Flags]
    public enum ControlStylesEx
    {
        None = 0,
        UserPaint = 1,
        OptimizedDoubleBuffer = 2,
        AllPaintingInWmPaint = 4,
        SupportsTransparentBackColor = 8,
        OpaqueMarginArea = 16,
    }

    internal static class StylesEx
    {
        /// <summary>The WinForms style a library flag maps onto, or 0 if it has none.</summary>
        internal static ControlStyles ToControlStyles(ControlStylesEx flag)
        {
            ControlStyles styles = 0;
            if ((flag & ControlStylesEx.UserPaint) != 0) styles |= ControlStyles.UserPaint;
            if ((flag & ControlStylesEx.OptimizedDoubleBuffer) != 0) styles |= ControlStyles.OptimizedDoubleBuffer;
            if ((flag & ControlStylesEx.AllPaintingInWmPaint) != 0) styles |= ControlStyles.AllPaintingInWmPaint;
            if ((flag & ControlStylesEx.SupportsTransparentBackColor) != 0) styles |= ControlStyles.SupportsTransparentBackColor;
            return styles;
        }
    }

    /// <summary>
    /// Base of the library's own controls: hover and press tracking, extra style flags, skin-themed
    /// background and foreground, a border painted inside the client area, and a screen tip.
    /// </summary>
    [DesignerCategory("Code")]
    public class Control : System.Windows.Forms.ScrollableControl
    {
        private ControlStylesEx _stylesEx;
        private bool _hovered;
        private bool _mousePressing;
        private bool _useVisualThemeForBackground;
        private bool _useVisualThemeForForeground;
        private bool _userInteractionEnabled = true;
        private ScreenTipData _screenTip;
        private Enum _state;
        private bool _isInGrid;

        public Control()
        {
            // Only the container controls (panels, lists, navigation bars) keep the container
            // style that ScrollableControl sets.
            SetStyle(ControlStyles.ContainerControl, IsContainer);
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
        }

        /// <summary>True for controls that hold child controls of their own.</summary>
        protected virtual bool IsContainer
        {
            get { return false; }
        }

        #region Styles
        public void SetStyleEx(ControlStylesEx flag, bool value)
        {
            _stylesEx = value ? (_stylesEx | flag) : (_stylesEx & ~flag);
            ControlStyles styles = StylesEx.ToControlStyles(flag);
            if (styles != 0)
                SetStyle(styles, value);
            Invalidate();
        }

        public bool GetStyleEx(ControlStylesEx flag)
        {
            return (_stylesEx & flag) == flag;
        }
        #endregion

        #region State
        /// <summary>A fixed identifier of the control, under which its state can be kept.</summary>
        public string Id { get; set; }

        /// <summary>
        /// True when the control edits or sits in a grid cell; the grid then draws the frame, so the
        /// control draws no border of its own.
        /// </summary>
        public bool IsInGrid
        {
            get { return _isInGrid; }
            set
            {
                _isInGrid = value;
                PerformLayout();
                Invalidate();
            }
        }

        [Browsable(false)]
        public bool Hovered
        {
            get { return _hovered; }
        }

        protected void SetHovered(bool hovered)
        {
            if (_hovered != hovered)
            {
                _hovered = hovered;
                OnHoveredChanged(EventArgs.Empty);
            }
        }

        protected virtual void OnHoveredChanged(EventArgs e)
        {
            UpdateState();
        }

        /// <summary>True while the left mouse button, pressed over the control, is held.</summary>
        [Browsable(false)]
        public bool MousePressing
        {
            get { return _mousePressing; }
        }

        /// <summary>
        /// When false the control still shows, focuses and raises Click, but the user cannot change
        /// its value (a check box does not toggle, a toggle button does not flip).
        /// </summary>
        [DefaultValue(true)]
        public bool UserInteractionEnabled
        {
            get { return _userInteractionEnabled; }
            set
            {
                if (_userInteractionEnabled != value)
                {
                    _userInteractionEnabled = value;
                    UpdateState();
                }
            }
        }

        /// <summary>True when the control sits on a popup (menu or drop-down) window.</summary>
        [Browsable(false)]
        public bool IsInPopup
        {
            get { return FindForm() is Popup.PopupForm; }
        }

        /// <summary>The visual state last worked out by DetermineState.</summary>
        protected Enum State
        {
            get { return _state ?? (_state = DetermineState()); }
        }

        /// <summary>Works out the visual state from hover, press, focus and value.</summary>
        protected virtual Enum DetermineState()
        {
            return ControlState.Normal;
        }

        /// <summary>Works the state out again and repaints when it changed.</summary>
        protected void UpdateState()
        {
            Enum state = DetermineState();
            if (!Equals(state, _state))
            {
                _state = state;
                Invalidate();
            }
        }

        /// <summary>Whether the control shows focus cues.</summary>
        public virtual bool FocusCuesAllowed
        {
            get { return false; }
        }

        protected override bool ShowFocusCues
        {
            get { return FocusCuesAllowed && base.ShowFocusCues; }
        }

        /// <summary>
        /// When true the control creates its window as soon as it is placed on a parent that has one,
        /// rather than when it is first shown.
        /// </summary>
        [Browsable(false)]
        public virtual bool ShouldCreateHandle
        {
            get { return false; }
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (ShouldCreateHandle && Parent != null && Parent.IsHandleCreated && !IsHandleCreated)
                CreateControl();
        }

        #endregion

        #region Mouse and keyboard
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            SetHovered(true);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Moving onto a child control leaves this control but the pointer is still over it.
            SetHovered(IsHandleCreated && ClientRectangle.Contains(PointToClient(Cursor.Position)));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                _mousePressing = true;
                UpdateState();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (_mousePressing)
            {
                _mousePressing = false;
                UpdateState();
            }
            base.OnMouseUp(e);
        }

        protected override void OnMouseCaptureChanged(EventArgs e)
        {
            if (_mousePressing && !Capture)
            {
                _mousePressing = false;
                UpdateState();
            }
            base.OnMouseCaptureChanged(e);
        }

        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
            if (_screenTip != null && !_screenTip.IsEmpty)
                Elegant.Ui.ScreenTip.ShowFor(this, _screenTip);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            UpdateState();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            UpdateState();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            UpdateState();
        }

        /// <summary>Gives focus to a control; a container hands it to its first child that can take it.</summary>
        public static void Focus(System.Windows.Forms.Control control)
        {
            if (control == null)
                return;
            if (control.CanFocus)
                control.Focus();
            else
                control.SelectNextControl(null, true, true, true, false);
        }
        #endregion

        #region Screen tip
        /// <summary>The screen tip shown while the pointer rests on the control.</summary>
        [Browsable(false)]
        public ScreenTipData ScreenTip
        {
            get { return _screenTip ?? (_screenTip = new ScreenTipData(this)); }
        }
        #endregion

        #region Painting
        /// <summary>Paint the background from the control's skin instead of BackColor.</summary>
        public bool UseVisualThemeForBackground
        {
            get { return _useVisualThemeForBackground; }
            set
            {
                _useVisualThemeForBackground = value;
                Invalidate();
            }
        }

        /// <summary>Take the text colour from the control's skin instead of ForeColor.</summary>
        public bool UseVisualThemeForForeground
        {
            get { return _useVisualThemeForForeground; }
            set
            {
                _useVisualThemeForForeground = value;
                Invalidate();
            }
        }

        /// <summary>The name of the skin the control takes its theme colours from.</summary>
        protected virtual string SkinName
        {
            get { return "Control"; }
        }

        /// <summary>The text colour in use: the skin's when themed, ForeColor otherwise.</summary>
        protected Color ThemedForeColor
        {
            get
            {
                if (UseVisualThemeForForeground)
                {
                    Color c = SkinManager.GetSkin(SkinName).ForegroundColor;
                    if (!c.IsEmpty)
                        return c;
                }
                return ForeColor;
            }
        }

        /// <summary>The width and height of the border drawn at the edge of the control.</summary>
        [Browsable(false)]
        public virtual Size BorderSize
        {
            get { return Size.Empty; }
        }

        /// <summary>The client area inside the border.</summary>
        [Browsable(false)]
        public Rectangle ContentRectangle
        {
            get
            {
                Rectangle r = ClientRectangle;
                Size b = BorderSize;
                return Rectangle.FromLTRB(r.Left + b.Width, r.Top + b.Height, Math.Max(r.Left + b.Width, r.Right - b.Width), Math.Max(r.Top + b.Height, r.Bottom - b.Height));
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            PaintBackground(e);
        }

        /// <summary>Paints the background: the skin's background glyph when themed, else BackColor.</summary>
        protected virtual void PaintBackground(PaintEventArgs e)
        {
            if (UseVisualThemeForBackground)
            {
                ControlSkin skin = SkinManager.GetSkin(SkinName);
                if (skin.PaintInformations.Count > 0 && skin.PaintInformations[0].BackgroundGlyph != null)
                {
                    skin.PaintInformations[0].BackgroundGlyph.Render(this, e.Graphics, ClientRectangle);
                    return;
                }
            }
            base.OnPaintBackground(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            OnPaintForeground(e);
            if (BorderSize != Size.Empty && !IsInGrid)
                PaintBorder(e.Graphics, ClientRectangle);
        }

        /// <summary>Paints the content of the control over its background.</summary>
        protected virtual void OnPaintForeground(PaintEventArgs e)
        {
        }

        /// <summary>Paints the border at the edge of the control.</summary>
        protected virtual void PaintBorder(Graphics g, Rectangle rect)
        {
        }

        /// <summary>Repaints the border (which lies at the edge of the client area here).</summary>
        public void InvalidateNonClientArea()
        {
            Invalidate();
        }

        /// <summary>
        /// Paints what lies behind a control: its parent's background and foreground, shifted so that
        /// they line up with the control.
        /// </summary>
        public static void PaintTransparentBackground(System.Windows.Forms.Control control, PaintEventArgs e)
        {
            System.Windows.Forms.Control parent = control.Parent;
            if (parent == null)
                return;
            var state = e.Graphics.Save();
            try
            {
                e.Graphics.TranslateTransform(-control.Left, -control.Top);
                var pe = new PaintEventArgs(e.Graphics, new Rectangle(control.Location, control.Size));
                Painter.PaintParent(parent, pe);
            }
            finally
            {
                e.Graphics.Restore(state);
            }
        }

        /// <summary>Reaches the protected paint entry points of another control.</summary>
        private sealed class Painter : System.Windows.Forms.Control
        {
            private static readonly Painter _instance = new Painter();

            internal static void PaintParent(System.Windows.Forms.Control parent, PaintEventArgs e)
            {
                _instance.InvokePaintBackground(parent, e);
                _instance.InvokePaint(parent, e);
            }
        }
        #endregion

        /// <summary>The states of a control without states of its own.</summary>
        public enum ControlState
        {
            Normal,
        }
    }

    /// <summary>A control that scrolls its children and is painted from the theme by default.</summary>
    [DesignerCategory("Code")]
    public class ScrollableControl : Control
    {
        protected override bool IsContainer
        {
            get { return true; }
        }

        protected override string SkinName
        {
            get { return "Panel"; }
        }
    }

    /// <summary>A scrollable panel; its background comes from the "Panel" skin unless UseVisualThemeForBackground is turned off.</summary>
    [DesignerCategory("Code")]
    public class Panel : ScrollableControl
    {
        public Panel()
        {
            UseVisualThemeForBackground = true;
        }
    }

    /// <summary>
    /// The label and image logic of a control. Input controls that carry a label in front of their
    /// editor implement IInputControlWithLabelLogic.
    /// </summary>
    public class ControlLogic
    {
        public ControlLogic(System.Windows.Forms.Control control)
        {
            Control = control;
        }

        public System.Windows.Forms.Control Control { get; private set; }

        /// <summary>The logic type the library uses for a kind of control, by the kind's name.</summary>
        public static Type GetControlLogicType(string controlKind)
        {
            switch (controlKind)
            {
                case "ComboBox":
                    return typeof(ControlWithLabelLogic<ComboBox, ComboBoxSkin, ComboBoxPaintInformation>);
                default:
                    return typeof(ControlLogic);
            }
        }
    }

    /// <summary>The label and editor areas of an input control with a label.</summary>
    public interface IInputControlWithLabelLogic
    {
        /// <summary>The area of the editor, right of the label and image.</summary>
        Rectangle EditorAreaBounds { get; }
        /// <summary>The colour the editor text is drawn in.</summary>
        Color TextColor { get; }
        string LabelText { get; set; }
        Image LabelImage { get; set; }
    }

    /// <summary>
    /// Label logic of an input control: an optional label text and image on the left, the editor
    /// in the rest of the control.
    /// </summary>
    public class ControlWithLabelLogic<TControl, TSkin, TPaintInformation> : ControlLogic, IInputControlWithLabelLogic
        where TControl : System.Windows.Forms.Control
        where TSkin : ControlSkin
        where TPaintInformation : ControlPaintInformation
    {
        private const int LabelGap = 4;
        private readonly Func<Rectangle> _editorBounds;

        public ControlWithLabelLogic(TControl control, Func<Rectangle> editorBounds)
            : base(control)
        {
            _editorBounds = editorBounds;
        }

        public new TControl Control
        {
            get { return (TControl)base.Control; }
        }

        public string LabelText { get; set; }
        public Image LabelImage { get; set; }

        private int LabelWidth
        {
            get
            {
                int w = 0;
                if (LabelImage != null)
                    w += LabelImage.Width + LabelGap;
                if (!string.IsNullOrEmpty(LabelText))
                    w += TextRenderer.MeasureText(LabelText, Control.Font).Width + LabelGap;
                return w;
            }
        }

        public Rectangle EditorAreaBounds
        {
            get
            {
                Rectangle r = _editorBounds();
                int w = LabelWidth;
                return new Rectangle(r.X + w, r.Y, Math.Max(0, r.Width - w), r.Height);
            }
        }

        public Color TextColor
        {
            get { return Control.Enabled ? Control.ForeColor : SystemColors.GrayText; }
        }

        public void PaintLabel(PaintEventArgs e)
        {
            if (string.IsNullOrEmpty(LabelText))
                return;
            Rectangle r = _editorBounds();
            int x = r.X + (LabelImage != null ? LabelImage.Width + LabelGap : 0);
            TextRenderer.DrawText(e.Graphics, LabelText, Control.Font, new Rectangle(x, r.Y, r.Right - x, r.Height), TextColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix);
        }

        public void PaintImage(PaintEventArgs e)
        {
            if (LabelImage == null)
                return;
            Rectangle r = _editorBounds();
            e.Graphics.DrawImageUnscaled(LabelImage, r.X, r.Y + (r.Height - LabelImage.Height) / 2);
        }
    }
}
