using IxmeRa.Stdlib;
using RibbonControl = IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl;

namespace IxmeRa.ExcelAddin.Excel.Ribbon.Controls
{
  /// <summary>
  ///   Control that is a container of other controls and forms a single tab.
  /// </summary>
  /// <seealso cref="IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl" />
  public class RibbonTabControl : RibbonControl
  {
    #region Public Fields

    /// <summary>
    ///   Definition of this control.
    /// </summary>
    public RibbonDefinition.RibbonTab Definition;

    #endregion Public Constructors

    /// <summary>
    ///   Visual builder constructor.
    /// </summary>
    public RibbonTabControl(RibbonDefinition.RibbonTab definition, Expression visible, Expression enabled)
      : base(definition, visible, enabled)
    {
      Definition = definition;
      if (VisibleExpression != null)
      {
        // A tab's visibility change refreshes the whole ribbon rather than this control alone.
        VisibleExpression.Changed += VisibleChangedInvalidateAll;
      }
    }

    #region Command Constructors

    /// <summary>
    ///   Create the set control.
    /// </summary>
    public RibbonTabControl(RibbonSet set, RibbonControl parent, RibbonDefinition.RibbonTab definition)
      : base(set, parent, definition)
    {
      Definition = definition;
      VisibleExpression = GetProperty(Definition.Visible, VisibleChangedInvalidateAll);
    }

    #endregion

    #region XML

    /// <summary>
    ///   Append the XML of this class to the given builder.
    /// </summary>
    /// <param name="xml">The Xml.</param>
    protected internal override void AppendXml(RibbonSet.Builder xml)
    {
      // Append tab tag
      xml.OpenTag("tab");
      xml.AppendAttribute("id", FormattedId);
      xml.AppendAttribute("label", Definition.Label);
      xml.AppendAttribute("keytip", Definition.KeyTip);
      // insertAfterMso places the tab after a built-in tab named by the definition.
      xml.AppendAttribute("insertAfterMso", Definition.InsertAfter);
      if (HasVisible)
        xml.AppendAttribute("getVisible", "IxmeRaRibbon_GetVisible");
      // Groups are created only on the first render; later renders reuse the existing children.
      if (!HasChildren && Definition.Groups != null)
      {
        // Groups
        foreach (RibbonDefinition.RibbonControl c in Definition.Groups)
        {
          Set.Create(this, c);
        }
      }

      // Base writes the groups inside the tab tag, so it must run before CloseTag.
      base.AppendXml(xml);
      xml.CloseTag();
    }

    #endregion
  }
}
