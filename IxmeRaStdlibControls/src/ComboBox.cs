using System;
using System.Windows.Forms;

namespace IxmeRa.Stdlib.Controls
{
	/// <summary>
	/// Control to handle text validation and make sure text does not contain the 
	/// invalid characters: []
	/// </summary>
    public class ComboBox:Elegant.Ui.ComboBox
    {
		/// <summary>
		/// Guards against re-entry, since setting Text below raises OnTextChanged again.
		/// </summary>
		private bool fChangedText;
		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged (e);
			if(!fChangedText) {
				fChangedText=true;
				int iSelectionStart=SelectionStart;
				Text=StringHelpers.StripInvalidCharactersAndBraces(Text);
				// The caret position is restored after rewriting the text, so removing characters
				// does not send it to the end.
				SelectionStart=iSelectionStart;
				fChangedText=false;
			}
		}
	}
}
