using System;
using System.Windows.Forms;
using Elegant.Ui;
using IxmeRa.Stdlib;
using System.Drawing;
using System.ComponentModel;

namespace IxmeRa.UI.Windows.Controls
{
    [DesignerCategory("Code")]
    public class EditControl : Elegant.Ui.TextBox
    {
        [Browsable(true)]
        [Category("Ixmera")]
        public EventHandler TextEdited;

        public EditControl()
        {
            this.SetStyleEx(Elegant.Ui.ControlStylesEx.UserPaint, true);
        }

        public BorderStyle BorderStyle
        {
            get
            {
                return this.TextEditor.BorderStyle;
            }
            set
            {
                this.TextEditor.BorderStyle = value;
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

// if we are too small, grow a bit for text to fit
            if (TextEditor.Height <= 12)
            {
                TextEditor.Height += 2;
                TextEditor.Location = new Point(TextEditor.Location.X, TextEditor.Location.Y - 1);
            }

        }

        protected override bool PreProcessTextEditorWndProc(ref Message m)
        {
            const int WM_PASTE = 0x302;
            // Pastes arriving as a window message, for example from a context menu, go through the
            // same filtering. Returning true suppresses the default paste.
            if (m.Msg == WM_PASTE)
            {
                PasteFromClipboard();
                return true;
            }

            return base.PreProcessTextEditorWndProc(ref m);
        }


        public bool PreventSelectAllonFocus
        {
            get;
            set;
        }

        public override bool ShouldCreateHandle
        {
            get
            {
                return true;
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (PreventSelectAllonFocus)
            {
                // Puts the caret at the end with nothing selected, instead of the select-all done
                // on focus.
                TextEditor.SelectionStart = TextEditor.SelectionLength = TextEditor.TextLength;
            }
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string TrimmedText
        {
            get
            {
                return Text.Trim(new char[] { ' ', '\t' });
            }
            set
            {
                this.Text = value == null ? "" : value.Trim(new char[] { ' ', '\t' });
            }
        }

 
		
		public event EventHandler TrimmedTextChanged;

        public void SetSelectedText(string _str)
        {
            string strOldText = Text;
            string str = StringHelpers.StripInvalidCharactersAndBraces(_str);

            // get the character index of the current caret position
            int cIndex = this.SelectionStart;

            // allow partial if inserting text
            if (strOldText.Length + str.Length - this.SelectionLength > MaxLength) {
                str = str.Substring(0, MaxLength - (strOldText.Length - this.SelectionLength));
            }

            string strNewText = Text.Substring(0, cIndex) + str + this.Text.Substring(cIndex + this.SelectionLength);
            
            // check for validator
            if (IsValid(strNewText))
            {
                // Insert the new text at the caret position
                this.Text = strNewText;

                // Position the caret right after the inserted character
                this.SelectionStart = cIndex + str.Length;

                 // scroll caret into view (so users can see entered text)
                 ScrollToCaret();

                // ask to repaint
                this.Invalidate();

                // Setting Text has raised TextEdited through OnTextChanged if the text really
                // changed.
 	        }

        }

        /// <summary>
        /// Paste text from the clipboard
        /// </summary>
        public void PasteFromClipboard()
        {
            if (CanPasteFromClipboard)
            {
                // Only Unicode text is taken from the clipboard.
                SetSelectedText(Clipboard.GetText(System.Windows.Forms.TextDataFormat.UnicodeText));
            }
        }

        public bool CanPasteFromClipboard
        {
            get
            {
                return System.Windows.Forms.Clipboard.ContainsText(System.Windows.Forms.TextDataFormat.UnicodeText);
            }
        }
        /// <summary>
        /// validate text
        /// </summary>
        /// <param name="strNewText"></param>
        /// <returns></returns>
        protected virtual bool IsValid(string strNewText)
        {
            return true;
        }
        /// <summary>
        /// notify text change
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnTextEdited(EventArgs e)
        {
            if (TextEdited != null)
            {
                TextEdited(this, e);
            }
        }

        /// <summary>
        /// strip invalid characters and notify text change
        /// </summary>
        /// <param name="e"></param>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Any Text change, including programmatic ones, is stripped and raises TextEdited.
            this.Text = StringHelpers.StripInvalidCharactersAndBraces(Text);

            // notify processed text change
            OnTextEdited(e);

            // Raised on every change, even when the trimmed text is the same.
            if (TrimmedTextChanged != null) {
                TrimmedTextChanged(this, EventArgs.Empty);
            }
        }


       protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
           if (!this.ReadOnly)
           {
                // special key handling

                // paste from clipboard
                if (keyData == (Keys.Control | Keys.V) || keyData == (Keys.Shift | Keys.Insert))
                {
                    PasteFromClipboard();
                    return true;
                }
            }
            else if (keyData == (Keys.A | Keys.Control))
            {
                // readonly - select all
                SelectAll();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
 
 
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Printable characters (32 and above, except DEL) are inserted through
            // SetSelectedText. Control keys such as backspace reach base. Handled stops a second
            // insertion.
            if (!this.ReadOnly &&  !e.Handled && e.KeyChar >= 32 && e.KeyChar != 127)
            {
                // special characters (inserted via KeyChar)
                SetSelectedText(e.KeyChar.ToString());
                e.Handled = true;
           }
            else {
                base.OnKeyPress(e);
            }
        }
    }
}
