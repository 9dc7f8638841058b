/*
 * A popup hosting a PopupControlContent. Setting Content also resizes the popup's form to the
 * content's size.
 */
using System.Drawing;
using System.Windows.Forms;
using Elegant.Ui;

namespace IxmeRa.Stdlib.Controls.Grids.Columns
{
    public class PopupControl : Popup
    {
        public PopupControlContent Content
        {
            get { return Child as PopupControlContent; }
            set
            {
                Child=value;
                GetForm().Size=Child.Size;
            }
        }
    }
}
