// Stand-in for the Elegant.Ui control library (third-party WinForms controls, not served by any
// registry). This file: push, toggle and split buttons (library controls, so that menus can hold
// them; drawn with WinForms' ButtonRenderer) and the check box and radio button, which are the
// WinForms ones with the library's visual states, read-only handling and click hook added.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ContentAlignment = System.Drawing.ContentAlignment;
using PushButtonState = System.Windows.Forms.VisualStyles.PushButtonState;

namespace Elegant.Ui
{
    /// <summary>How a button draws its frame.</summary>
    public enum FlatStyle
    {
        /// <summary>A standard push button.</summary>
        System,
        /// <summary>No frame until the pointer is over the button.</summary>
        Flat,
        /// <summary>Never a frame; only the hover and pressed fill.</summary>
        NoBorders,
    }

    /// <summary>A push button with text and an image.</summary>
    [DesignerCategory("Code")]
    public class Button : Control
    {
        private FlatStyle _flatStyle = FlatStyle.System;
        private ContentAlignment _textAlign = ContentAlignment.MiddleCenter;
        private ContentAlignment _imageAlign = ContentAlignment.MiddleLeft;
        private TextImageRelation _textImageRelation = TextImageRelation.ImageBeforeText;
        private int _imageToTextSpace = 4;
        private Image _defaultSmallImage;

        /// <summary>The visual states of a button.</summary>
        public enum ButtonState
        {
            Normal,
            Hovered,
            Pressed,
            Disabled,
            Focused,
            /// <summary>A toggle button that is down.</summary>
            Checked,
        }

        public Button()
        {
            SetStyle(ControlStyles.StandardClick | ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.StandardDoubleClick, false);
        }

        protected override Size DefaultSize
        {
            get { return new Size(75, 23); }
        }

        protected override string SkinName
        {
            get { return "Button"; }
        }

        public FlatStyle FlatStyle
        {
            get { return _flatStyle; }
            set { _flatStyle = value; Invalidate(); }
        }

        public ContentAlignment TextAlign
        {
            get { return _textAlign; }
            set { _textAlign = value; Invalidate(); }
        }

        public ContentAlignment ImageAlign
        {
            get { return _imageAlign; }
            set { _imageAlign = value; Invalidate(); }
        }

        public TextImageRelation TextImageRelation
        {
            get { return _textImageRelation; }
            set { _textImageRelation = value; Invalidate(); }
        }

        /// <summary>Pixels between the image and the text.</summary>
        public int ImageToTextSpace
        {
            get { return _imageToTextSpace; }
            set { _imageToTextSpace = value; Invalidate(); }
        }

        /// <summary>The image shown on the button.</summary>
        public Image DefaultSmallImage
        {
            get { return _defaultSmallImage; }
            set { _defaultSmallImage = value; Invalidate(); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            Size text = string.IsNullOrEmpty(Text) ? Size.Empty : TextRenderer.MeasureText(Text, Font);
            Size image = _defaultSmallImage != null ? _defaultSmallImage.Size : Size.Empty;
            bool beside = _textImageRelation == TextImageRelation.ImageBeforeText || _textImageRelation == TextImageRelation.TextBeforeImage;
            int gap = (text.IsEmpty || image.IsEmpty) ? 0 : _imageToTextSpace;
            Size content = beside
                ? new Size(text.Width + gap + image.Width, Math.Max(text.Height, image.Height))
                : new Size(Math.Max(text.Width, image.Width), text.Height + gap + image.Height);
            return new Size(content.Width + Padding.Horizontal + 12, content.Height + Padding.Vertical + 8);
        }

        protected override Enum DetermineState()
        {
            if (!Enabled)
                return ButtonState.Disabled;
            if (MousePressing && Hovered)
                return ButtonState.Pressed;
            if (IsDown)
                return ButtonState.Checked;
            if (Hovered)
                return ButtonState.Hovered;
            return Focused ? ButtonState.Focused : ButtonState.Normal;
        }

        /// <summary>True when the button is drawn held down (a pressed toggle button).</summary>
        protected virtual bool IsDown
        {
            get { return false; }
        }

        #region Click
        protected override void OnClick(EventArgs e)
        {
            ProcessClick(e);
        }

        /// <summary>Handles a click by the user or the keyboard, then raises Click.</summary>
        protected virtual void ProcessClick(EventArgs e)
        {
            base.OnClick(e);
        }

        public void PerformClick()
        {
            if (CanSelect)
                OnClick(EventArgs.Empty);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return keyData == Keys.Space || keyData == Keys.Return || base.IsInputKey(keyData);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if (!e.Handled && (e.KeyCode == Keys.Space || e.KeyCode == Keys.Return) && e.Modifiers == Keys.None)
            {
                e.Handled = true;
                PerformClick();
            }
        }
        #endregion

        #region Painting
        protected override void OnPaintForeground(PaintEventArgs e)
        {
            var state = (ButtonState)State;
            Rectangle r = ClientRectangle;
            // On a menu a button is a menu entry: no frame, text from the left.
            bool inMenu = IsInPopup;
            FlatStyle style = inMenu ? FlatStyle.NoBorders : _flatStyle;
            bool frame = style == FlatStyle.System || (style == FlatStyle.Flat && state != ButtonState.Normal && state != ButtonState.Disabled && state != ButtonState.Focused);
            if (frame)
            {
                ButtonRenderer.DrawButton(e.Graphics, r, ToPushButtonState(state));
            }
            else if (state == ButtonState.Hovered || state == ButtonState.Pressed || state == ButtonState.Checked)
            {
                SkinManager.GetGlyph(state == ButtonState.Hovered ? "ComboBoxDropDownList.Hovered.Background" : "ComboBoxDropDownList.ListItem.Selection").Render(this, e.Graphics, r);
            }

            Rectangle content = new Rectangle(r.X + Padding.Left + 3, r.Y + Padding.Top + 2, r.Width - Padding.Horizontal - 6, r.Height - Padding.Vertical - 4);
            Rectangle textArea = content;
            if (_defaultSmallImage != null)
            {
                Size size = _defaultSmallImage.Size;
                Rectangle imageArea = content;
                if (!string.IsNullOrEmpty(Text))
                {
                    int gap = _imageToTextSpace;
                    switch (_textImageRelation)
                    {
                        case TextImageRelation.ImageBeforeText:
                            imageArea = new Rectangle(content.X, content.Y, size.Width, content.Height);
                            textArea = Rectangle.FromLTRB(imageArea.Right + gap, content.Top, content.Right, content.Bottom);
                            break;
                        case TextImageRelation.TextBeforeImage:
                            imageArea = new Rectangle(content.Right - size.Width, content.Y, size.Width, content.Height);
                            textArea = Rectangle.FromLTRB(content.Left, content.Top, imageArea.Left - gap, content.Bottom);
                            break;
                        case TextImageRelation.ImageAboveText:
                            imageArea = new Rectangle(content.X, content.Y, content.Width, size.Height);
                            textArea = Rectangle.FromLTRB(content.Left, imageArea.Bottom + gap, content.Right, content.Bottom);
                            break;
                        case TextImageRelation.TextAboveImage:
                            imageArea = new Rectangle(content.X, content.Bottom - size.Height, content.Width, size.Height);
                            textArea = Rectangle.FromLTRB(content.Left, content.Top, content.Right, imageArea.Top - gap);
                            break;
                    }
                }
                Point p = Align(imageArea, size, _imageAlign);
                if (Enabled)
                    e.Graphics.DrawImage(_defaultSmallImage, new Rectangle(p, size));
                else
                    System.Windows.Forms.ControlPaint.DrawImageDisabled(e.Graphics, _defaultSmallImage, p.X, p.Y, BackColor);
            }

            if (!string.IsNullOrEmpty(Text))
            {
                TextRenderer.DrawText(e.Graphics, Text, Font, textArea, Enabled ? ThemedForeColor : SystemColors.GrayText,
                    ToTextFormatFlags(inMenu ? ContentAlignment.MiddleLeft : _textAlign) | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
            }
            if (Focused && ShowFocusCues)
                System.Windows.Forms.ControlPaint.DrawFocusRectangle(e.Graphics, Rectangle.Inflate(r, -3, -3));
        }

        public override bool FocusCuesAllowed
        {
            get { return true; }
        }

        private static PushButtonState ToPushButtonState(ButtonState state)
        {
            switch (state)
            {
                case ButtonState.Hovered: return PushButtonState.Hot;
                case ButtonState.Pressed:
                case ButtonState.Checked: return PushButtonState.Pressed;
                case ButtonState.Disabled: return PushButtonState.Disabled;
                case ButtonState.Focused: return PushButtonState.Default;
                default: return PushButtonState.Normal;
            }
        }

        internal static Point Align(Rectangle area, Size size, ContentAlignment alignment)
        {
            int x, y;
            switch (alignment)
            {
                case ContentAlignment.TopLeft: case ContentAlignment.MiddleLeft: case ContentAlignment.BottomLeft:
                    x = area.Left; break;
                case ContentAlignment.TopRight: case ContentAlignment.MiddleRight: case ContentAlignment.BottomRight:
                    x = area.Right - size.Width; break;
                default:
                    x = area.Left + (area.Width - size.Width) / 2; break;
            }
            switch (alignment)
            {
                case ContentAlignment.TopLeft: case ContentAlignment.TopCenter: case ContentAlignment.TopRight:
                    y = area.Top; break;
                case ContentAlignment.BottomLeft: case ContentAlignment.BottomCenter: case ContentAlignment.BottomRight:
                    y = area.Bottom - size.Height; break;
                default:
                    y = area.Top + (area.Height - size.Height) / 2; break;
            }
            return new Point(x, y);
        }

        internal static TextFormatFlags ToTextFormatFlags(ContentAlignment alignment)
        {
            TextFormatFlags f = TextFormatFlags.NoPrefix;
            switch (alignment)
            {
                case ContentAlignment.TopLeft: case ContentAlignment.MiddleLeft: case ContentAlignment.BottomLeft:
                    f |= TextFormatFlags.Left; break;
                case ContentAlignment.TopRight: case ContentAlignment.MiddleRight: case ContentAlignment.BottomRight:
                    f |= TextFormatFlags.Right; break;
                default:
                    f |= TextFormatFlags.HorizontalCenter; break;
            }
            switch (alignment)
            {
                case ContentAlignment.TopLeft: case ContentAlignment.TopCenter: case ContentAlignment.TopRight:
                    f |= TextFormatFlags.Top; break;
                case ContentAlignment.BottomLeft: case ContentAlignment.BottomCenter: case ContentAlignment.BottomRight:
                    f |= TextFormatFlags.Bottom; break;
                default:
                    f |= TextFormatFlags.VerticalCenter; break;
            }
            return f;
        }
        #endregion
    }

    /// <summary>A button that stays down (Pressed) until clicked again.</summary>
    [DesignerCategory("Code")]
    public class ToggleButton : Button
    {
        private bool _pressed;

        public ToggleButton()
        {
            FlatStyle = FlatStyle.NoBorders;
            TextAlign = ContentAlignment.MiddleLeft;
        }

        public bool Pressed
        {
            get { return _pressed; }
            set
            {
                if (_pressed != value)
                {
                    _pressed = value;
                    UpdateState();
                    if (PressedChanged != null)
                        PressedChanged(this, EventArgs.Empty);
                }
            }
        }

        public event EventHandler PressedChanged;

        protected override bool IsDown
        {
            get { return _pressed; }
        }

        /// <summary>A click flips Pressed unless user interaction is off; Click is raised either way.</summary>
        protected override void ProcessClick(EventArgs e)
        {
            if (UserInteractionEnabled)
                Pressed = !Pressed;
            base.ProcessClick(e);
        }
    }

    /// <summary>A button with a split drop-down part; the add-in uses it as a plain button.</summary>
    [DesignerCategory("Code")]
    public class SplitButton : Button
    {
    }

    /// <summary>The visual states of a check box.</summary>
    public enum CheckBoxState
    {
        Normal,
        Checked,
        Indeterminate,
        HoveredUnchecked,
        HoveredChecked,
        HoveredIndeterminate,
        PressedUnchecked,
        PressedChecked,
        PressedIndeterminate,
        FocusedUnchecked,
        FocusedChecked,
        FocusedIndeterminate,
        DisabledUnchecked,
        DisabledChecked,
        DisabledIndeterminate,
    }

    /// <summary>The visual states of a radio button (Pressed means the button is selected).</summary>
    public enum RadioButtonState
    {
        Normal,
        Hovered,
        Clicking,
        Focused,
        Disabled,
        Pressed,
        HoveredPressed,
        PressedClicking,
        FocusedPressed,
        DisabledPressed,
    }

    /// <summary>
    /// Tracks the pointer over a WinForms control for the hover and press states of the library's
    /// check box and radio button.
    /// </summary>
    internal sealed class PointerTracker
    {
        private readonly System.Windows.Forms.Control _control;
        private readonly Action _changed;

        internal PointerTracker(System.Windows.Forms.Control control, Action changed)
        {
            _control = control;
            _changed = changed;
            control.MouseEnter += (s, e) => Set(ref Hovered, true);
            control.MouseLeave += (s, e) => Set(ref Hovered, false);
            control.MouseDown += (s, e) => { if (e.Button == MouseButtons.Left) Set(ref Pressing, true); };
            control.MouseUp += (s, e) => { if (e.Button == MouseButtons.Left) Set(ref Pressing, false); };
            control.MouseCaptureChanged += (s, e) => { if (!_control.Capture) Set(ref Pressing, false); };
            control.GotFocus += (s, e) => _changed();
            control.LostFocus += (s, e) => _changed();
            control.EnabledChanged += (s, e) => _changed();
        }

        internal bool Hovered;
        internal bool Pressing;

        private void Set(ref bool field, bool value)
        {
            if (field != value)
            {
                field = value;
                _changed();
            }
        }
    }

    /// <summary>
    /// The WinForms check box, drawn from DetermineState. UserInteractionEnabled false keeps clicks
    /// from changing it; ProcessClick is the hook for clicks.
    /// </summary>
    [DesignerCategory("Code")]
    public class CheckBox : System.Windows.Forms.CheckBox
    {
        private readonly PointerTracker _pointer;
        private bool _userInteractionEnabled = true;
        private Enum _state;

        public CheckBox()
        {
            // AutoCheck starts false here, unlike the WinForms default of true, so the WinForms
            // base never changes the check state on a click; ProcessClick cycles it instead, which
            // is how UserInteractionEnabled false can stop a click from changing the box.
            AutoCheck = false;
            _pointer = new PointerTracker(this, UpdateState);
        }

        public bool Hovered
        {
            get { return _pointer.Hovered; }
        }

        public bool MousePressing
        {
            get { return _pointer.Pressing; }
        }

        public bool UserInteractionEnabled
        {
            get { return _userInteractionEnabled; }
            set
            {
                _userInteractionEnabled = value;
                UpdateState();
            }
        }

        public virtual bool FocusCuesAllowed
        {
            get { return false; }
        }

        protected override bool ShowFocusCues
        {
            get { return FocusCuesAllowed && base.ShowFocusCues; }
        }

        protected virtual Enum DetermineState()
        {
            if (!Enabled)
                return CheckState == CheckState.Checked ? CheckBoxState.DisabledChecked : CheckState == CheckState.Indeterminate ? CheckBoxState.DisabledIndeterminate : CheckBoxState.DisabledUnchecked;
            if (MousePressing)
                return CheckState == CheckState.Checked ? CheckBoxState.PressedChecked : CheckState == CheckState.Indeterminate ? CheckBoxState.PressedIndeterminate : CheckBoxState.PressedUnchecked;
            if (Hovered)
                return CheckState == CheckState.Checked ? CheckBoxState.HoveredChecked : CheckState == CheckState.Indeterminate ? CheckBoxState.HoveredIndeterminate : CheckBoxState.HoveredUnchecked;
            return CheckState == CheckState.Checked ? CheckBoxState.Checked : CheckState == CheckState.Indeterminate ? CheckBoxState.Indeterminate : CheckBoxState.Normal;
        }

        protected void UpdateState()
        {
            Enum state = DetermineState();
            if (!Equals(state, _state))
            {
                _state = state;
                Invalidate();
            }
        }

        protected override void OnCheckStateChanged(EventArgs e)
        {
            base.OnCheckStateChanged(e);
            UpdateState();
        }

        protected override void OnClick(EventArgs e)
        {
            ProcessClick(e);
        }

        /// <summary>Moves to the next check state unless user interaction is off, then raises Click.</summary>
        protected virtual void ProcessClick(EventArgs e)
        {
            if (UserInteractionEnabled)
            {
                switch (CheckState)
                {
                    case CheckState.Unchecked:
                        CheckState = CheckState.Checked;
                        break;
                    case CheckState.Checked:
                        CheckState = ThreeState ? CheckState.Indeterminate : CheckState.Unchecked;
                        break;
                    default:
                        CheckState = CheckState.Unchecked;
                        break;
                }
            }
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var state = (CheckBoxState)(_state ?? (_state = DetermineState()));
            Size glyph = CheckBoxRenderer.GetGlyphSize(e.Graphics, System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
            Rectangle r = ClientRectangle;
            var at = new Point(r.Left + Padding.Left, r.Top + (r.Height - glyph.Height) / 2);
            CheckBoxRenderer.DrawCheckBox(e.Graphics, at, ToVisualState(state));
            var text = Rectangle.FromLTRB(at.X + glyph.Width + 3, r.Top, r.Right - Padding.Right, r.Bottom);
            TextRenderer.DrawText(e.Graphics, Text, Font, text, Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.WordBreak);
            if (Focused && ShowFocusCues)
                System.Windows.Forms.ControlPaint.DrawFocusRectangle(e.Graphics, text);
        }

        private static System.Windows.Forms.VisualStyles.CheckBoxState ToVisualState(CheckBoxState state)
        {
            switch (state)
            {
                case CheckBoxState.Checked: case CheckBoxState.FocusedChecked: return System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal;
                case CheckBoxState.HoveredChecked: return System.Windows.Forms.VisualStyles.CheckBoxState.CheckedHot;
                case CheckBoxState.PressedChecked: return System.Windows.Forms.VisualStyles.CheckBoxState.CheckedPressed;
                case CheckBoxState.DisabledChecked: return System.Windows.Forms.VisualStyles.CheckBoxState.CheckedDisabled;
                case CheckBoxState.Indeterminate: case CheckBoxState.FocusedIndeterminate: return System.Windows.Forms.VisualStyles.CheckBoxState.MixedNormal;
                case CheckBoxState.HoveredIndeterminate: return System.Windows.Forms.VisualStyles.CheckBoxState.MixedHot;
                case CheckBoxState.PressedIndeterminate: return System.Windows.Forms.VisualStyles.CheckBoxState.MixedPressed;
                case CheckBoxState.DisabledIndeterminate: return System.Windows.Forms.VisualStyles.CheckBoxState.MixedDisabled;
                case CheckBoxState.HoveredUnchecked: return System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedHot;
                case CheckBoxState.PressedUnchecked: return System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedPressed;
                case CheckBoxState.DisabledUnchecked: return System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedDisabled;
                default: return System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal;
            }
        }
    }

    /// <summary>
    /// The WinForms radio button, drawn from DetermineState. UserInteractionEnabled false keeps clicks
    /// from selecting it (a change WinForms makes on such a click is undone without events);
    /// selecting one clears the other radio buttons of the same parent.
    /// </summary>
    [DesignerCategory("Code")]
    public class RadioButton : System.Windows.Forms.RadioButton
    {
        private readonly PointerTracker _pointer;
        private bool _userInteractionEnabled = true;
        private Enum _state;
        private bool _undoing;

        public RadioButton()
        {
            _pointer = new PointerTracker(this, UpdateState);
        }

        public bool Hovered
        {
            get { return _pointer.Hovered; }
        }

        public bool MousePressing
        {
            get { return _pointer.Pressing; }
        }

        /// <summary>True when the button is the selected one of its group.</summary>
        public bool IsPressed
        {
            get { return Checked; }
        }

        public bool IsInPopup
        {
            get { return FindForm() is Popup.PopupForm; }
        }

        public bool UserInteractionEnabled
        {
            get { return _userInteractionEnabled; }
            set
            {
                _userInteractionEnabled = value;
                AutoCheck = value;
                UpdateState();
            }
        }

        public virtual bool FocusCuesAllowed
        {
            get { return false; }
        }

        protected override bool ShowFocusCues
        {
            get { return FocusCuesAllowed && base.ShowFocusCues; }
        }

        protected virtual Enum DetermineState()
        {
            if (!Enabled)
                return IsPressed ? RadioButtonState.DisabledPressed : RadioButtonState.Disabled;
            if (MousePressing)
                return IsPressed ? RadioButtonState.PressedClicking : RadioButtonState.Clicking;
            if (Hovered)
                return IsPressed ? RadioButtonState.HoveredPressed : RadioButtonState.Hovered;
            return IsPressed ? RadioButtonState.Pressed : RadioButtonState.Normal;
        }

        protected void UpdateState()
        {
            Enum state = DetermineState();
            if (!Equals(state, _state))
            {
                _state = state;
                Invalidate();
            }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (_undoing)
                return;
            base.OnCheckedChanged(e);
            // WinForms itself clears sibling radio buttons only when this one has AutoCheck on,
            // and only those siblings with AutoCheck on. This stub clears them on every selection,
            // including one made in code, and also clears this library's radio buttons whose
            // AutoCheck is off.
            if (Checked && Parent != null)
            {
                foreach (System.Windows.Forms.Control sibling in Parent.Controls)
                {
                    var radio = sibling as System.Windows.Forms.RadioButton;
                    if (radio != null && radio != this && radio.Checked && (radio is RadioButton || radio.AutoCheck))
                        radio.Checked = false;
                }
            }
            UpdateState();
        }

        protected override void OnClick(EventArgs e)
        {
            ProcessClick(e);
        }

        /// <summary>Selects the button unless user interaction is off, and raises Click.</summary>
        protected virtual void ProcessClick(EventArgs e)
        {
            bool before = Checked;
            _undoing = !UserInteractionEnabled;
            try
            {
                base.OnClick(e);
                if (_undoing && Checked != before)
                    Checked = before;
            }
            finally
            {
                _undoing = false;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var state = (RadioButtonState)(_state ?? (_state = DetermineState()));
            Size glyph = RadioButtonRenderer.GetGlyphSize(e.Graphics, System.Windows.Forms.VisualStyles.RadioButtonState.UncheckedNormal);
            Rectangle r = ClientRectangle;
            var at = new Point(r.Left + Padding.Left, r.Top + (r.Height - glyph.Height) / 2);
            RadioButtonRenderer.DrawRadioButton(e.Graphics, at, ToVisualState(state));
            var text = Rectangle.FromLTRB(at.X + glyph.Width + 3, r.Top, r.Right - Padding.Right, r.Bottom);
            TextRenderer.DrawText(e.Graphics, Text, Font, text, Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.WordBreak);
            if (Focused && ShowFocusCues)
                System.Windows.Forms.ControlPaint.DrawFocusRectangle(e.Graphics, text);
        }

        private static System.Windows.Forms.VisualStyles.RadioButtonState ToVisualState(RadioButtonState state)
        {
            switch (state)
            {
                case RadioButtonState.Pressed: case RadioButtonState.FocusedPressed: return System.Windows.Forms.VisualStyles.RadioButtonState.CheckedNormal;
                case RadioButtonState.HoveredPressed: return System.Windows.Forms.VisualStyles.RadioButtonState.CheckedHot;
                case RadioButtonState.PressedClicking: return System.Windows.Forms.VisualStyles.RadioButtonState.CheckedPressed;
                case RadioButtonState.DisabledPressed: return System.Windows.Forms.VisualStyles.RadioButtonState.CheckedDisabled;
                case RadioButtonState.Hovered: return System.Windows.Forms.VisualStyles.RadioButtonState.UncheckedHot;
                case RadioButtonState.Clicking: return System.Windows.Forms.VisualStyles.RadioButtonState.UncheckedPressed;
                case RadioButtonState.Disabled: return System.Windows.Forms.VisualStyles.RadioButtonState.UncheckedDisabled;
                default: return System.Windows.Forms.VisualStyles.RadioButtonState.UncheckedNormal;
            }
        }
    }
}
