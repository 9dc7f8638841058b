/*
 * Radio button with a ReadOnly mode mapped to the inverse of UserInteractionEnabled. While
 * read-only it never shows pressed or hovered states, and ProcessClick raises
 * AttemptToModifyReadOnly after base handling.
 */
namespace IxmeRa.Stdlib.Controls;

using Elegant.Ui;
using System;
using System.ComponentModel;

[DesignerCategory("Code")]
public class RadioButtonControl : RadioButton
{
    public bool ReadOnly
    {
        get => !UserInteractionEnabled;
        set => UserInteractionEnabled = !value;
    }

    protected override Enum DetermineState()
    {
        // IsPressed picks the checked variant of every state below.
        if (!Enabled)
            return IsPressed ? RadioButtonState.CheckedDisabled : RadioButtonState.Disabled;
        else if (!ReadOnly)
        {
            if (MousePressing)
                return IsPressed ? RadioButtonState.CheckedPressed : RadioButtonState.Pressed;
            else if (IsInPopup && Focused)
                return IsPressed ? RadioButtonState.CheckedFocused : RadioButtonState.Focused;
            else if (Hovered)
                return IsPressed ? RadioButtonState.CheckedHovered : RadioButtonState.Hovered;
        }
        // Read-only buttons land here even when pressed or hovered, so they look like idle ones.
        if (IsPressed)
            return Focused ? RadioButtonState.CheckedFocused : RadioButtonState.Checked;
        else
            return Focused ? RadioButtonState.Focused : RadioButtonState.Normal;
    }

    protected override void ProcessClick(EventArgs e)
    {
        base.ProcessClick(e);

        // Provide an event raised when a readonly radio button is clicked, to give the user feedback
        if (ReadOnly && AttemptToModifyReadOnly != null)
            AttemptToModifyReadOnly(this, EventArgs.Empty);
    }

    public event EventHandler? AttemptToModifyReadOnly;

    public override bool FocusCuesAllowed => true;
}
