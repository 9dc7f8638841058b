using System.Drawing;
using System.Windows.Forms;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows.Controls;
using IxmeRa.UI.Windows.Layouts;
using IxmeRa.UI.Windows.Properties;

namespace IxmeRa.UI.Windows.Elements
{
	/// <summary>
	/// Red message box that is normally hidden until a validation failure has happened
	/// </summary>
	public class ErrorElement : MessageElement
	{
		public readonly string					Message;
		public ErrorElement(LayoutElement elements, string message)
			: base(elements, null)
		{
			Message				= message;
		}
		protected internal override void CreateControls()
		{
			_image				= new ImageControl(new Icon(Resources.Error, new Size(16, 16)));
			Add(_image, true);
			// Ampersands are escaped so that the label does not treat them as mnemonic markers.
			_message			= new LabelControl { BackColor = Color.Transparent, UseVisualThemeForBackground = false, Padding = new Padding(4), Text = Message.EscapeAmpersand() };
			Add(_message, true);
			Visible				= true;
			base.CreateControls();
		}
		/// <summary>
		/// If the element is visible, display the error message again by flashing the background, and return false
		/// </summary>
		/// <returns>True if the element is invisible and validation succeeds, false otherwise</returns>
		public override bool Validate()
		{
			// A visible error fails validation and flashes again; when it is hidden, the base
			// validation decides.
			if(!Visible && base.Validate())
			{
				return true;
			}
			Flash();
			return false;
		}
	}
}
