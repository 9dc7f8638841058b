/*
 * Date-time picker whose Text override passes both get and set straight to the base picker.
 */
using System.Windows.Forms;
using IxmeRa.Stdlib.Debugging;
using System.ComponentModel;

namespace IxmeRa.UI.Windows.Controls
{
    [DesignerCategory("Code")]
    public class DateTimeControl : DateTimePicker
    {
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }
    }
}
