/*
 * Exposes a variable selector's options: target variables, whether transforms are allowed, and the
 * selection list.
 */
using IxmeRa.Core;

namespace IxmeRa.UI.Windows.Controls
{
    public interface IVariableSelectorOptionsControl
    {
        Variables OperateOn { get; }
        bool AllowTransform { get; }
        VariableSelectionList SelectionList { get; }
    }
}
