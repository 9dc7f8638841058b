/*
 * An empty SplitButton subclass. Its DesignerCategory of "Code" makes the designer open it as
 * code.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Elegant.Ui;

namespace IxmeRa.Stdlib.Controls
{
    [DesignerCategory("Code")]
    public class SplitButtonControl:SplitButton
    {
    }
}
