/*
 * Interface of three UI actions, each taking the Variable to act on.
 */
using IxmeRa.Core;

namespace IxmeRa.UI.Windows
{
    public interface IUIServices
    {
        void ShowEditCategories(Variable var);

        void ShowChangeSortOrder(Variable var);

        void ShowAssignColorSymbol(Variable var);
    }
}
