using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxmeRa.UI.Windows.Controls.Grids.Columns
{
  /// <summary>
  /// Base class for content in a popup in a grid cell.
  /// </summary>
  public class PopupControlContent : UserControl
  {
    /// <summary>
    /// ctor
    /// </summary>
    public PopupControlContent ()
    {
    }

    /// <summary>
    /// Release the drop down, causing the grid to close the drop down and commit the value.
    /// </summary>
    public void ClosePopup ()
    {
      // Grid is assigned only when the control is used, so this must not be called before then.
      Grid.EditCellEnd (true);
    }

    /// <summary>
    /// The grid, set when the control is actually used.
    /// </summary>
    public GridControl Grid { get; internal set; }

    /// <summary>
    /// Occurs when the content selection has changed.
    /// </summary>
    public event EventHandler SelectionChanged;
    /// <summary>
    /// Subclasses raise this on every change, previews included.
    /// </summary>
    protected void OnSelectionChanged ()
    {
      if (SelectionChanged != null) SelectionChanged (this, EventArgs.Empty);
    }

    /// <summary>
    /// Sets the specified value as selected.
    /// </summary>
    /// <param name="o">The value.</param>
    public virtual void SetValue (object o)
    {
    }

    /// <summary>
    /// Returns the selected value.
    /// </summary>
    /// <param name="currentValue">The currently selected value, to use to compare with and modify if necessary.</param>
    /// <returns>The new selected value.</returns>
    public virtual object GetValue (object currentValue)
    {
      // Subclasses return the edited value, usually merging in fields they do not edit from
      // currentValue.
      return null;
    }

    /// <summary>
    /// Paints a static version of the content, usually for grid cells.
    /// </summary>
    /// <param name="g">The graphics object.</param>
    /// <param name="rc">The rectangle</param>
    /// <param name="o">The object to paint.</param>
    public virtual void PaintStatic (Graphics g, Rectangle rc, object o)
    {
    }
  }
}
