/*
 * Popup that holds a PopupControlContent as its child. Setting Content resizes the popup form to
 * the content's size at that moment. Reading Content returns null when the child is some other
 * type.
 */
using Elegant.Ui;
using System.Windows.Forms;
using System.Drawing;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows.Controls.Grids;

namespace IxmeRa.UI.Windows.Controls.Grids.Columns
{
    public class PopupControl : Popup
    {
        public PopupControlContent Content
        {
            get { return Child as PopupControlContent; }
            set { Child = value; GetForm().Size = Child.Size; }
        }
    }

}
