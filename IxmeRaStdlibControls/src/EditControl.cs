namespace IxmeRa.Stdlib.Controls;

using System;
using System.ComponentModel;
using System.Windows.Forms;

[DesignerCategory("Code")]
public class EditControl : Elegant.Ui.TextBox
{
    const int WM_PASTE = 0x0302;

    public EditControl()
    {
        SetStyleEx(Elegant.Ui.ControlStylesEx.OptimizedDoubleBuffer, true);
    }

    public BorderStyle BorderStyle
    {
        get => TextEditor.BorderStyle;
        set => TextEditor.BorderStyle = value;
    }
    protected override void OnSizeChanged(EventArgs e)
    {
        base.OnSizeChanged(e);

        if (TextEditor.Height <= 12)
        {
            // Increase the edit control theoretical height if it is particularly thin
            // The vertical alignment of Middle still works, this solves what look like problems
            // with drawing the text as shown in the TextEditor.
            TextEditor.Height += 2;
            // The editor grows by 2 pixels and moves up 1 so it stays centred. This runs on every
            // resize while its height is still 12 or less.
            TextEditor.Location = new System.Drawing.Point(TextEditor.Location.X, TextEditor.Location.Y - 1);
        }
    }

    protected override bool PreProcessTextEditorWndProc(ref Message m)
    {
        if (m.Msg == WM_PASTE)
        {
            // Route pastes through our own handler so the pasted text is filtered and validated
            PasteFromClipboard();
            // Returning true stops the editor from running its own paste, which would bypass
            // validation.
            return true;
        }
        return base.PreProcessTextEditorWndProc(ref m);
    }

    public bool PreventSelectAllonFocus { get; set; }

    public override bool ShouldCreateHandle => true;

    protected override void OnGotFocus(EventArgs e)
    {
        base.OnGotFocus(e);

        if (PreventSelectAllonFocus)
            TextEditor.SelectionStart = TextEditor.SelectionLength = TextEditor.TextLength;
    }

    protected override void OnLostFocus(EventArgs e)
    {
        base.OnLostFocus(e);
    }
    
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
    public string TrimmedText
    {
        get => base.Text.Trim(' ', '\t');

        set => Text = value?.Trim(' ', '\t') ?? "";
    }

    public event EventHandler? TrimmedTextChanged;

    public void SetSelectedText(string _str)
    {
        // Strip invalid characters and braces
        string strTrimmed = StringHelpers.StripInvalidCharactersAndBraces(_str);

        var oldText = base.Text;
        int iSelectionStart = this.SelectionStart;
        // Example: MaxLength 10, existing text 8 with 2 selected and 6 characters inserted gives 8
        // + 6 - 2 = 12, so the insert is cut to 10 - 6 = 4 characters.
        if (oldText.Length + strTrimmed.Length - this.SelectionLength > this.MaxLength)
            strTrimmed = strTrimmed.Substring(0, this.MaxLength - (oldText.Length - this.SelectionLength)); // Truncate it such that _str fits into the EditBox.

        // See if this new string is valid
        string strNewText = Text.Substring(0, iSelectionStart) +
                            strTrimmed +
                            Text.Substring(iSelectionStart + this.SelectionLength);
        // The whole edit is checked as one result, so a rejected insertion leaves both the text
        // and the caret unchanged.
        if (this.IsValid(strNewText))
        {
            base.Text = strNewText;

            // Reset the caret
            this.SelectionStart = iSelectionStart + strTrimmed.Length;

            this.ScrollToCaret();

            // Dump the selection and paint the new text      
            base.Invalidate();
            
            // Setting the text has raised TextEdited through OnTextChanged if it really changed.
        }
    }

    public void PasteFromClipboard()
    {
        // Only proceed if the clipboard holds text. There is no sensible generic
        // text conversion available for other types of data, so there is no action to take here.
        if (this.CanPasteFromClipboard)
            this.SetSelectedText(Clipboard.GetText(TextDataFormat.UnicodeText));
    }

    public bool CanPasteFromClipboard => Clipboard.ContainsText(TextDataFormat.UnicodeText); 

    protected virtual bool IsValid(string strNewText)
    {
        return true;  // Overrides restrict what may be entered, e.g. only numbers
    }

    protected virtual void OnTextEdited(EventArgs e)
    {
        if (TextEdited != null)
            TextEdited(this, e);
    }

    [Category("Ixmera"), Browsable(true)]
    public EventHandler? TextEdited;

    protected override void OnTextChanged(EventArgs e)
    {
        base.OnTextChanged(e);
        // Assigning Text inside OnTextChanged raises it again whenever stripping changes the text.
        // The second pass leaves the text unchanged, so the recursion stops there.
        Text = StringHelpers.StripInvalidCharactersAndBraces(Text);
        OnTextEdited(e);
        if (TrimmedTextChanged != null)
            TrimmedTextChanged(this, EventArgs.Empty);
    }

    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
        // Handle ctrl+v ourselves so the pasted text is filtered and validated
        if (!ReadOnly)
        {
            if (keyData == (Keys.Control | Keys.V) ||
                // Also handle paste via shift+insert
                keyData == (Keys.Shift | Keys.Insert))
            {
                PasteFromClipboard();
                return true;
            }
        }
        else
        {
            // In read-only mode only select-all is handled here; paste keys fall through to the
            // base handling.
            if (keyData == (Keys.Control | Keys.A))
            {
                SelectAll();
                return true;
            }
        }

        return base.ProcessCmdKey(ref msg, keyData);
    }

    protected override void OnKeyPress(KeyPressEventArgs e)
    {
        // Control characters are left to the base handling
        if (!ReadOnly && !e.Handled && e.KeyChar >= 32 && e.KeyChar != 127)
        {
            // Insert the new character 
            SetSelectedText(e.KeyChar.ToString());
            e.Handled = true;
            return;
        }
        base.OnKeyPress(e);
    }
}
