using System;
using System.Windows.Forms;

using IxmeRa.Stdlib;

namespace IxmeRa.UI.Windows.Controls
{
	///<summary>
	/// A combobox we can type into, which also strips any braces as we go.
	///</summary>
	public class ComboBox : Elegant.Ui.ComboBox
	{
		bool fChangedText = false;

		protected override void OnTextChanged (EventArgs e)
		{
			base.OnTextChanged (e);
			// Setting Text below raises this event again; the flag stops that re-entry. The caret
			// position is kept.
			if (!fChangedText)
			{
				fChangedText = true;
				int i = SelectionStart;
				Text = StringHelpers.StripInvalidCharactersAndBraces (this.Text);
				SelectionStart = i;
				fChangedText = false;
			}
		}
	}
}
