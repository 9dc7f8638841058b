using Elegant.Ui;
using System.ComponentModel;
using IxmeRa.Stdlib;

namespace IxmeRa.UI.Windows.Controls
{
    /// <summary>
    /// Represents the IxmeRa split/menu button control.
    /// </summary>
    [DesignerCategory("Code")]
    public class SplitButtonControl : SplitButton
    {
    }
}
