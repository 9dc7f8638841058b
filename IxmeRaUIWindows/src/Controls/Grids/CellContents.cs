/*
 * Bit flags naming what a cell holds; All combines Comment and Value.
 */
using System;

namespace IxmeRa.UI.Windows.Controls.Grids
{
    [Flags]
    public enum CellContents
    {
        Empty = 0,
        Comment = 1,
        Value = 2,
        All = Comment | Value
    }
}
