/*
 * Elegant.Ui checkbox with a ReadOnly mode that is the inverse of UserInteractionEnabled. Its
 * drawn state is chosen in priority order: disabled first, then pressed, then hovered (the last
 * two only when not read-only), then focused or plain. Clicking a read-only box raises
 * AttemptToModifyReadOnly, and Return is not taken as an input key.
 */
using System;
using System.ComponentModel;
using Elegant.Ui;
using System.Windows.Forms;
namespace IxmeRa.UI.Windows.Controls
{
	[DesignerCategory("Code")]
	public class CheckBoxControl : Elegant.Ui.CheckBox
	{
		public bool ReadOnly
		{
			get
			{
				return !UserInteractionEnabled;
			}
			set
			{
				UserInteractionEnabled = !value;
			}
		}
		protected override System.Enum DetermineState()
		{
			// A disabled box with a CheckState outside the three cases falls through to the checks
			// below.
			if (!Enabled)
			{
				switch (CheckState)
				{
					case CheckState.Checked:
						return CheckBoxState.DisabledChecked;
					case CheckState.Unchecked:
						return CheckBoxState.DisabledUnchecked;
					case CheckState.Indeterminate:
						return CheckBoxState.DisabledIndeterminate;
				}
			}
			if (!ReadOnly)
			{
				if (MousePressing)
				{
					switch (CheckState)
					{
						case CheckState.Checked:
							// In this branch ReadOnly is false, so UserInteractionEnabled is true
							// and the pressed state is the one chosen.
							return UserInteractionEnabled ? CheckBoxState.PressedChecked : CheckBoxState.Checked;
						case CheckState.Unchecked:
							return UserInteractionEnabled ? CheckBoxState.PressedUnchecked : CheckBoxState.Normal;
						case CheckState.Indeterminate:
							return UserInteractionEnabled ? CheckBoxState.PressedIndeterminate : CheckBoxState.Indeterminate;
					}
				}
				if (Hovered)
				{
					switch (CheckState)
					{
						case CheckState.Checked:
							return CheckBoxState.HoveredChecked;
						case CheckState.Unchecked:
							return CheckBoxState.HoveredUnchecked;
						case CheckState.Indeterminate:
							return CheckBoxState.HoveredIndeterminate;
					}
				}
			}
			// Read-only boxes always reach this point, so they show only focused or plain states,
			// never pressed or hovered.
			switch (CheckState)
			{
				case CheckState.Checked:
					return Focused ? CheckBoxState.FocusedChecked : CheckBoxState.Checked;
				case CheckState.Unchecked:
					return Focused ? CheckBoxState.FocusedUnchecked : CheckBoxState.Normal;
				case CheckState.Indeterminate:
					return Focused ? CheckBoxState.FocusedIndeterminate : CheckBoxState.Indeterminate;
				default:
					return CheckBoxState.Normal;
			}
		}
		protected override void ProcessClick(EventArgs e)
		{
			base.ProcessClick(e);
			// The base click runs first; the event only reports the attempt and does not undo
			// anything.
			if (ReadOnly && AttemptToModifyReadOnly != null)
				AttemptToModifyReadOnly(this, EventArgs.Empty);
		}
		public event EventHandler AttemptToModifyReadOnly;
		protected override bool IsInputKey(Keys keyData)
		{
			var ke = new KeyEventArgs(keyData);
			// When IsInputKey is false, Return goes on to dialog-key processing instead of being
			// handled by the box.
			return ke.KeyCode != Keys.Return && base.IsInputKey(keyData);
		}
		public override bool FocusCuesAllowed
		{
			get
			{
				// Focus cues are drawn whatever the form's keyboard-cue setting is.
				return true;
			}
		}
	}
}
