/*
 * Radio button with a ReadOnly flag that is the inverse of UserInteractionEnabled. While
 * read-only, its visual state ignores mouse presses, popup focus and hover, and clicks still raise
 * AttemptToModifyReadOnly after base handling.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Elegant.Ui;

namespace IxmeRa.UI.Windows.Controls
{
	[DesignerCategory("Code")]
	public class RadioButtonControl : Elegant.Ui.RadioButton
	{
		public bool ReadOnly
		{
			get { return !UserInteractionEnabled; }
			set { UserInteractionEnabled = !value; }
		}

		protected override Enum DetermineState()
		{
			// Disabled is checked first and overrides every other state.
			if (!Enabled)
			{
				return IsPressed ? RadioButtonState.DisabledPressed : RadioButtonState.Disabled;
			}

			if (!ReadOnly)
			{
				if (MousePressing)
				{
					return IsPressed ? RadioButtonState.PressedClicking : RadioButtonState.Clicking;
				}

				if (IsInPopup && Focused)
				{
					return IsPressed ? RadioButtonState.FocusedPressed : RadioButtonState.Focused;
				}

				if (Hovered)
				{
					return IsPressed ? RadioButtonState.HoveredPressed : RadioButtonState.Hovered;
				}
			}

			// Read-only buttons, and idle editable ones, fall through to the plain pressed and
			// focus states.
			if (IsPressed)
			{
				return Focused ? RadioButtonState.FocusedPressed : RadioButtonState.Pressed;
			}

			return Focused ? RadioButtonState.Focused : RadioButtonState.Normal;
		}

		protected override void ProcessClick(EventArgs e)
		{
			base.ProcessClick(e);
			if (ReadOnly && AttemptToModifyReadOnly != null)
				AttemptToModifyReadOnly(this, EventArgs.Empty);
		}

		public event EventHandler AttemptToModifyReadOnly;

		/// <summary>
		/// Focus cues are always allowed.
		/// </summary>
		public override bool FocusCuesAllowed
		{
			get { return true; }
		}
	}
}
