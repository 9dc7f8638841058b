/*
 * A Form subclass that adds no behavior of its own.
 */
using System.Windows.Forms;

namespace IxmeRa.Stdlib.UI
{
    public class ScaleableForm : Form
    {
        public ScaleableForm()
        {
        }
    }
}
