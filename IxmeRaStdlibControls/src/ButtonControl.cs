 /*
  * Exposes the Elegant.Ui button unchanged, marked to open in code view.
  */
 using System.ComponentModel;
using Elegant.Ui;
using System.Windows.Forms;

namespace IxmeRa.Stdlib.Controls
{
	[DesignerCategory("Code")]
	public class ButtonControl : Elegant.Ui.Button
    {
    }
}
