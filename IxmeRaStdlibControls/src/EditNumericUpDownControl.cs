namespace IxmeRa.Stdlib.Controls;

using Elegant.Ui;
using System;
using System.ComponentModel;
using System.Windows.Forms;

public class EditNumericUpDownControl : Elegant.Ui.NumericUpDown
{
    /// <summary>
    /// The step is blocked rather than reverted, so a read-only value never changes even briefly.
    /// </summary>
    public override void DownButton()
    {
        // Only step the value when not readonly
        if (!ReadOnly)
            base.DownButton();
        else
            OnAttemptToModifyReadOnly(EventArgs.Empty);
    }

    public override void UpButton()
    {
        // Only step the value when not readonly
        if (!ReadOnly)
            base.UpButton();
        else
            OnAttemptToModifyReadOnly(EventArgs.Empty);
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
        // Always grab focus when the mouse is clicked, even when in readonly mode
        Focus();

        // A read-only click outside the text area, on the spin buttons, reports an attempted edit
        // instead of stepping the value. Clicks inside the text area still reach the base handler.
        if (!TextBoxBounds.Contains(e.Location) && ReadOnly)
            OnAttemptToModifyReadOnly(EventArgs.Empty);
        else
            base.OnMouseDown(e);
    }

    public event EventHandler? AttemptToModifyReadOnly;

    protected void OnAttemptToModifyReadOnly(EventArgs e)
    {
        if (AttemptToModifyReadOnly != null)
            AttemptToModifyReadOnly(this, e);
    }
}
