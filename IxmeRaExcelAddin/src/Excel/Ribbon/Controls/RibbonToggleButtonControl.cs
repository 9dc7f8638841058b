using IxmeRa.Stdlib;
using RibbonControl = IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl;

namespace IxmeRa.ExcelAddin.Excel.Ribbon.Controls
{
  /// <summary>
  ///   Control that has a callback and two states: pressed and not pressed.
  /// </summary>
  /// <seealso cref="IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl" />
  public class RibbonToggleButtonControl : RibbonStateButtonControl
  {
    #region Visual builder constructors

    /// <summary>
    /// Visual builder constructor.
    /// </summary>
    public RibbonToggleButtonControl(RibbonDefinition.RibbonStateButton definition, Expression visible, Expression enabled, Expression pressed, MethodExpression action, object value)
      : base(definition, visible, enabled, pressed, action, value)
    {
      // Reassigns the base Definition with the same definition it already received.
      Definition = definition;
    }

    #endregion

    #region Command Constructors

    /// <summary>
    /// Command based constructor.
    /// </summary>
    public RibbonToggleButtonControl(RibbonSet set, RibbonControl parent, RibbonDefinition.RibbonStateButton definition)
      : base(set, parent, definition)
    {
    }

    #endregion
  }
}
