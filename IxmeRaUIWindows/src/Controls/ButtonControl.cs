/*
 * Subclasses the Elegant.Ui button without changing its behaviour; the designer treats it as code.
 */
using System.ComponentModel;
using Elegant.Ui;
namespace IxmeRa.UI.Windows.Controls
{
	[DesignerCategory("Code")]

	public class ButtonControl : Button
	{
		public ButtonControl()
			: base()
		{
		}
	}
}
