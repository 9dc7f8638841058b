using IxmeRa.Stdlib;
using RibbonControl = IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl;

namespace IxmeRa.ExcelAddin.Excel.Ribbon.Controls
{
  /// <summary>
  ///   Separator between controls.
  /// </summary>
  /// <seealso cref="IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl" />
  public class RibbonSeparatorControl : RibbonControl
  {
    #region Public Fields

    /// <summary>
    ///   The control definition associated with this control.
    /// </summary>
    public RibbonDefinition.RibbonSeparator Definition;
    #endregion Public Constructors

    /// <summary>
    /// Visual builder constructor.
    /// </summary>
    public RibbonSeparatorControl(RibbonDefinition.RibbonSeparator definition, Expression visible = null, Expression enabled = null)
      : base(definition, visible, enabled)
    {
      Definition = definition;
      if (VisibleExpression != null)
      {
        VisibleExpression.Changed += VisibleChanged;
      }
    }

    /// <summary>
    ///   Create from a command.
    /// </summary>
    public RibbonSeparatorControl(RibbonSet set, RibbonControl parent, RibbonDefinition.RibbonSeparator definition)
      : base(set, parent, definition)
    {
      Definition = definition;
      // Only visibility is wired; separators carry no enabled state.
      VisibleExpression = GetProperty(Definition.Visible, VisibleChanged);
    }

    #region XML

    /// <summary>
    ///   Append the XML of this class to the given builder.
    /// </summary>
    /// <param name="xml">The Xml.</param>
    protected internal override void AppendXml(RibbonSet.Builder xml)
    {
      // Separator inside a menu
      if (Parent._definition is RibbonDefinition.RibbonMenu)
      {
        // Append tag
        xml.OpenTag("menuSeparator");
        xml.AppendAttribute("id", FormattedId);
        // Inside a menu no getVisible is written, so a visible expression has no effect on a menu
        // separator.
        xml.AppendAttribute("title", Definition.Label);
      }
      else
      {
        // Append tag
        xml.OpenTag("separator");
        xml.AppendAttribute("id", FormattedId);
        // Only the plain separator supports the visible callback here.
        if (HasVisible)
          xml.AppendAttribute("getVisible", "IxmeRaRibbon_GetVisible");
      }

      // Separators have no children, so base.AppendXml is not called.
      xml.CloseTag();
    }

    #endregion
  }
}
