using IxmeRa.Stdlib;
using RibbonControl = IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl;

namespace IxmeRa.ExcelAddin.Excel.Ribbon.Controls
{
  /// <summary>
  ///   Control that has a callback.
  /// </summary>
  /// <seealso cref="IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl" />
  public class RibbonPressButtonControl : RibbonStateButtonControl
  {
    #region Visual builder constructors

    /// <summary>
    ///   Visual builder constructor.
    /// </summary>
    public RibbonPressButtonControl(RibbonDefinition.RibbonPressButton definition, Expression visible, Expression enabled, Expression pressed, MethodExpression action, object value = null)
      : base(definition, visible, enabled, pressed, action, value)
    {
      // Reassigns the base Definition with the press-button definition; ExecuteAction tests this
      // type to force the pressed state to true.
      Definition = definition;
    }

    #endregion

    #region Command Constructors

    /// <summary>
    ///   Create the button definition.
    /// </summary>
    public RibbonPressButtonControl(RibbonSet set, RibbonControl parent, RibbonDefinition.RibbonStateButton definition)
      : base(set, parent, definition)
    {
    }

    #endregion
  }
}
