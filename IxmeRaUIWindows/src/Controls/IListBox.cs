/*
 * List box abstraction exposing its items and selection by index, with an event raised when the
 * selected indices change.
 */
using System;
using Elegant.Ui;

namespace IxmeRa.UI.Windows.Controls
{
    public interface IListBox
    {
        void ScrollSelectionIntoView();
        event EventHandler SelectedItemIndicesChanged;
        void ClearSelection();

        ListWithEvents<object> Items { get; }
        int[] Selected { get; }
        void SetItemSelection(int o, bool b);
    }
}
