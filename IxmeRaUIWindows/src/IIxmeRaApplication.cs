using IxmeRa.UI.Windows;
using IxmeRa.Stdlib;
using IxmeRa.Core;

namespace IxmeRa.UI.Windows
{
    /// <summary>
    /// This is the interface through which the UI can request data and actions from the main application.
    /// 
    /// i.e. the UI doesn't provide much in its own, but delegates its responsibilities back to the parent application via an instance of this interface.
    /// </summary>
    public interface IIxmeRaApplication
    {
        /// <summary>
        /// Each method asks the host application to open the matching dialog for the given
        /// variable; the UI does no work of its own here.
        /// </summary>
        void ShowEditScale(Variable var);
        void ShowEditCategories(Variable var);
        void ShowChangeSortOrder(Variable var);
        void ShowAssignColorSymbol(Variable var);
        /// <summary>
        /// Takes a Variables value, not a single Variable like the other methods.
        /// </summary>
        void ShowNumberFormat(Variables operateOnVariable);
    }
}
