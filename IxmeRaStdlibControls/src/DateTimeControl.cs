/*
 * Wraps DateTimePicker and overrides Text with a property that passes straight through to the
 * base.
 */
namespace IxmeRa.Stdlib.Controls
{
    using System.Windows.Forms;
    using System.ComponentModel.Design.Serialization;

    [System.ComponentModel.DesignerCategory("Code")]
	public class DateTimeControl : DateTimePicker
	{
	    public override string Text
	    {
            get
            {
                return base.Text;
            }

            set
            {
                base.Text = value;
            }
	    }
    }
}
