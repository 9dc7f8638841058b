/*
 * NumericUpDown that, while ReadOnly, turns up or down steps and mouse presses outside the text
 * area into an AttemptToModifyReadOnly event instead of a value change. When not ReadOnly, every
 * call goes straight to the base control.
 */
using System;
using System.Windows.Forms;
using Elegant.Ui;
using IxmeRa.Stdlib.Maths;
using IxmeRa.Stdlib;

namespace IxmeRa.UI.Windows.Controls
{
    public class EditNumericUpDownControl : Elegant.Ui.NumericUpDown
    {
        public override void DownButton()
        {
            if (! ReadOnly)
            {
                base.DownButton();
                return;
            }

            OnAttemptToModifyReadOnly(EventArgs.Empty);
        }

        public override void UpButton()
        {
            if (!ReadOnly)
            {
                base.UpButton();
                return;
            }
            OnAttemptToModifyReadOnly(EventArgs.Empty);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Focus is taken in every case. Presses inside the text area still reach the base,
            // even when ReadOnly, so text can be selected.
            this.Focus();
            if (! this.TextBoxBounds.Contains(e.Location) && this.ReadOnly) {
                OnAttemptToModifyReadOnly(EventArgs.Empty);
                return;
            }
 
            base.OnMouseDown(e);
        }


        public event EventHandler AttemptToModifyReadOnly;
        protected void OnAttemptToModifyReadOnly(EventArgs e)
        {
            if (AttemptToModifyReadOnly != null)
            {
                AttemptToModifyReadOnly(this, e);
            }
        }
 
 
    }
 
}
