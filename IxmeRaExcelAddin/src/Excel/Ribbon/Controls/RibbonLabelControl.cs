using IxmeRa.Stdlib;
using RibbonControl = IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl;

namespace IxmeRa.ExcelAddin.Excel.Ribbon.Controls
{
  /// <summary>
  ///   Control that shows a text label.
  /// </summary>
  /// <seealso cref="IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl" />
  public class RibbonLabelControl : RibbonControl
  {
    #region Public Fields

    /// <summary>
    ///   Definition of this control.
    /// </summary>
    public RibbonDefinition.RibbonLabel Definition;

    #endregion Public Constructors

    /// <summary>
    ///   Visual builder constructor.
    /// </summary>
    public RibbonLabelControl(RibbonDefinition.RibbonLabel definition, Expression visible, Expression enabled)
      : base(definition, visible, enabled)
    {
      // Keeps the typed definition so AppendXml can read the label text.
      Definition = definition;
      // A label only reacts to visibility; an enabled expression passed in is not subscribed.
      if (VisibleExpression != null)
      {
        VisibleExpression.Changed += VisibleChanged;
      }
    }

    /// <summary>
    ///   Create the set control.
    /// </summary>
    public RibbonLabelControl(RibbonSet rm, RibbonControl parent, RibbonDefinition.RibbonLabel definition) : base(rm, parent, definition)
    {
      Definition = definition;
      // A label only takes visibility from its definition; an enabled setting has no effect on
      // this control.
      VisibleExpression = GetProperty(Definition.Visible, VisibleChanged);
    }

    #region XML

    /// <summary>
    ///   Append the XML of this class to the given builder.
    /// </summary>
    /// <param name="xml">The Xml.</param>
    protected internal override void AppendXml(RibbonSet.Builder xml)
    {
      // Append tag
      xml.OpenTag("labelControl");
      xml.AppendAttribute("id", FormattedId);
      // The label text is written as static markup, so changing it needs the ribbon XML to be
      // rebuilt.
      xml.AppendAttribute("label", Definition.Label);
      if (HasVisible)
        xml.AppendAttribute("getVisible", "IxmeRaRibbon_GetVisible");
      // A label has no children, so base.AppendXml is not called before closing.
      xml.CloseTag();
    }

    #endregion
  }
}
