/*
 * Extends the Elegant.Ui check box with a read-only mode built on UserInteractionEnabled, an event
 * raised when a read-only box is clicked, and Enter left out of its input keys. DetermineState
 * picks the visual state from Enabled, ReadOnly, mouse and focus, so a read-only box never shows
 * its hovered or pressed looks.
 */
using System;
 using System.ComponentModel;
using Elegant.Ui;
using System.Windows.Forms;

namespace IxmeRa.Stdlib.Controls
{
	[DesignerCategory("Code")]
	public class CheckBoxControl : Elegant.Ui.CheckBox
    {
		/// <summary>
		/// Has no field of its own: it is the inverse of UserInteractionEnabled, so setting either
		/// one changes both.
		/// </summary>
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
		
		/// <summary>
		/// Priority runs from disabled, then (only when editable) mouse press, then hover, then
		/// focus, then normal. For example, a checked, enabled, editable box under a pressed mouse
		/// gives Checked_MousePressed even while focused.
		/// </summary>
		protected override Enum DetermineState()
		{
			if(!Enabled)
				switch(CheckState)
				{
					case CheckState.Checked: return CheckBoxState.Checked_Disabled ;
					case CheckState.Unchecked: return CheckBoxState.Unchecked_Disabled;
					case CheckState.Indeterminate: return CheckBoxState.Indeterminate_Disabled;
				}

			if (!ReadOnly)
			{
				if (MousePressing)
					switch (CheckState)
					{
						case CheckState.Checked: return UserInteractionEnabled ? CheckBoxState.Checked_MousePressed : CheckBoxState.Checked_Normal;
						case CheckState.Unchecked: return UserInteractionEnabled ? CheckBoxState.Unchecked_MousePressed : CheckBoxState.Unchecked_Normal;
						case CheckState.Indeterminate: return UserInteractionEnabled ? CheckBoxState.Indeterminate_MousePressed : CheckBoxState.Indeterminate_Normal;
					}

				if (Hovered)
					switch (CheckState)
					{
						case CheckState.Checked: return CheckBoxState.Checked_Hovered;
						case CheckState.Unchecked: return CheckBoxState.Unchecked_Hovered;
						case CheckState.Indeterminate: return CheckBoxState.Indeterminate_Hovered;
					}
			}

			switch (CheckState)
            {
                case CheckState.Checked: return Focused ? CheckBoxState.Checked_Focused : CheckBoxState.Checked_Normal;
                case CheckState.Unchecked: return Focused ? CheckBoxState.Unchecked_Focused : CheckBoxState.Unchecked_Normal;
                case CheckState.Indeterminate: return Focused ? CheckBoxState.Indeterminate_Focused : CheckBoxState.Indeterminate_Normal;
            }
			// Reached only if CheckState holds a value outside the three listed cases.
			return CheckBoxState.Unchecked_Normal; 
		}

		public event EventHandler AttemptToModifyReadOnly;

		protected override void ProcessClick(EventArgs e)
		{
			base.ProcessClick(e);
			// Raised after the base click handling, and only while ReadOnly is set and a handler
			// is attached.
			if ((ReadOnly) && (AttemptToModifyReadOnly != null)) AttemptToModifyReadOnly(this, EventArgs.Empty);
		}

        protected override bool IsInputKey(Keys keyData)
        {
            // Suppress enter key
            KeyEventArgs e = new KeyEventArgs(keyData);
            // KeyCode drops modifiers, so Shift+Enter is excluded as well; returning false leaves
            // Enter to the form's normal dialog-key handling.
            if(e.KeyCode == Keys.Enter) return false;
            return base.IsInputKey(keyData);
        }

        /// <summary>
        /// Always reports true, whatever the base class would decide.
        /// </summary>
        public override bool FocusCuesAllowed
        {
            get
            {
                return true;
            }
        }

    }
}
