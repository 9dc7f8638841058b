// Stand-in for the Elegant.Ui control library (third-party WinForms controls, not served by any
// registry). This file: the label, text box, numeric up-down and tab control, each the WinForms
// control with the library's members added (themed background, the editor hooks, the tab-page
// change hook).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Elegant.Ui
{
    /// <summary>The WinForms label; its background comes from the theme's panel skin unless UseVisualThemeForBackground is turned off.</summary>
    [DesignerCategory("Code")]
    public class Label : System.Windows.Forms.Label
    {
        private bool _useVisualThemeForBackground = true;

        /// <summary>The alignment of the text (WinForms' TextAlign).</summary>
        public ContentAlignment TextAlignment
        {
            get { return TextAlign; }
            set { TextAlign = value; }
        }

        public bool UseVisualThemeForBackground
        {
            get { return _useVisualThemeForBackground; }
            set
            {
                _useVisualThemeForBackground = value;
                Invalidate();
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            PaintBackground(e);
        }

        /// <summary>Paints the background: the "Panel" skin's glyph when themed, else BackColor.</summary>
        protected virtual void PaintBackground(PaintEventArgs e)
        {
            if (UseVisualThemeForBackground)
            {
                ControlSkin skin = SkinManager.GetSkin("Panel");
                if (skin.PaintInformations.Count > 0 && skin.PaintInformations[0].BackgroundGlyph != null)
                {
                    skin.PaintInformations[0].BackgroundGlyph.Render(this, e.Graphics, ClientRectangle);
                    return;
                }
            }
            base.OnPaintBackground(e);
        }
    }

    /// <summary>
    /// The WinForms text box. TextEditor is the editing control itself; every window message goes
    /// through PreProcessTextEditorWndProc first, which can take it over.
    /// </summary>
    [DesignerCategory("Code")]
    public class TextBox : System.Windows.Forms.TextBox
    {
        private ControlStylesEx _stylesEx;
        private bool _isInGrid;

        /// <summary>The control the text is edited in.</summary>
        [Browsable(false)]
        public System.Windows.Forms.TextBox TextEditor
        {
            get { return this; }
        }

        /// <summary>
        /// Records the library's style flags. The editing itself is drawn by Windows, so none of them
        /// changes how the text box paints.
        /// </summary>
        public void SetStyleEx(ControlStylesEx flag, bool value)
        {
            _stylesEx = value ? (_stylesEx | flag) : (_stylesEx & ~flag);
        }

        public bool GetStyleEx(ControlStylesEx flag)
        {
            return (_stylesEx & flag) == flag;
        }

        /// <summary>When true the window is created as soon as the text box is on a parent that has one.</summary>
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

        /// <summary>A text box that edits a grid cell has no border of its own (the grid draws the cell).</summary>
        [Browsable(false)]
        public bool IsInGrid
        {
            get { return _isInGrid; }
            set
            {
                _isInGrid = value;
                if (value)
                    TextEditor.BorderStyle = System.Windows.Forms.BorderStyle.None;
            }
        }

        public new virtual void Focus()
        {
            base.Focus();
        }

        /// <summary>
        /// Called with every message of the editing window before it is handled; returning true
        /// means the message was handled here.
        /// </summary>
        protected virtual bool PreProcessTextEditorWndProc(ref Message m)
        {
            return false;
        }

        protected override void WndProc(ref Message m)
        {
            if (!PreProcessTextEditorWndProc(ref m))
                base.WndProc(ref m);
        }
    }

    /// <summary>
    /// The WinForms numeric up-down, with the editing text box it holds exposed as TextEditor.
    /// </summary>
    [DesignerCategory("Code")]
    public class NumericUpDown : System.Windows.Forms.NumericUpDown
    {
        /// <summary>The text box the value is typed in.</summary>
        [Browsable(false)]
        public System.Windows.Forms.TextBox TextEditor
        {
            get { return Controls.OfType<System.Windows.Forms.TextBox>().First(); }
        }

        /// <summary>Where the text box lies within the control.</summary>
        [Browsable(false)]
        public Rectangle TextBoxBounds
        {
            get { return TextEditor.Bounds; }
        }
    }

    /// <summary>A page of the library's tab control.</summary>
    [DesignerCategory("Code")]
    public class TabPage : System.Windows.Forms.TabPage
    {
    }

    /// <summary>
    /// The WinForms tab control; OnSelectedTabPageChanged is called with the page that was selected
    /// before whenever the selection moves.
    /// </summary>
    [DesignerCategory("Code")]
    public class TabControl : System.Windows.Forms.TabControl
    {
        private System.Windows.Forms.TabPage _lastSelected;

        /// <summary>The selected page, or null when it is not one of the library's pages.</summary>
        [Browsable(false)]
        public TabPage SelectedTabPage
        {
            get { return SelectedTab as TabPage; }
            set { SelectedTab = value; }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            var old = _lastSelected;
            _lastSelected = SelectedTab;
            if (old != _lastSelected)
                OnSelectedTabPageChanged(old as TabPage);
        }

        /// <summary>Called after the selection moved, with the page selected before (null if none).</summary>
        protected virtual void OnSelectedTabPageChanged(TabPage oldValue)
        {
        }

        /// <summary>Repaints the tabs after a change of focus or pointer.</summary>
        protected void UpdateState()
        {
            Invalidate();
        }
    }
}
