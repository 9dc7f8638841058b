using IxmeRa.Stdlib;
using RibbonControl = IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl;

namespace IxmeRa.ExcelAddin.Excel.Ribbon.Controls
{
  /// <summary>
  ///   Control that is a container of other controls and forms a single group.
  /// </summary>
  /// <seealso cref="IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl" />
  public class RibbonButtonGroupControl : RibbonControl
  {
    #region Public Fields

    /// <summary>
    ///   Definition of this control.
    /// </summary>
    public RibbonDefinition.RibbonButtonGroup Definition;

    #endregion Public Constructors

    /// <summary>
    ///   Visual builder constructor.
    /// </summary>
    public RibbonButtonGroupControl(RibbonDefinition.RibbonButtonGroup definition, Expression visible, Expression enabled)
      : base(definition, visible, enabled)
    {
      // Keeps the typed definition so AppendXml can read the group's items without casting the
      // base definition.
      Definition = definition;
      // In the visual builder path the expressions arrive already built, so the control subscribes
      // here to refresh when visibility changes.
      if (VisibleExpression != null)
      {
        VisibleExpression.Changed += VisibleChanged;
      }

      // A null enabled expression means no getEnabled callback is needed and nothing is
      // subscribed.
      if (EnabledExpression != null)
      {
        EnabledExpression.Changed += EnabledChanged;
      }
    }

    #region Command Constructors

    /// <summary>
    ///   Create the set control.
    /// </summary>
    public RibbonButtonGroupControl(RibbonSet set, RibbonControl parent, RibbonDefinition.RibbonButtonGroup definition)
      : base(set, parent, definition)
    {
      Definition = definition;
      // Only visibility is wired for a button group; its enabled state is never read from the
      // definition here.
      VisibleExpression = GetProperty(Definition.Visible, VisibleChanged);
    }

    #endregion

    #region XML

    /// <summary>
    ///   Append the XML of this class to the given builder.
    /// </summary>
    /// <param name="xml">The Xml.</param>
    protected internal override void AppendXml(RibbonSet.Builder xml)
    {
      // Append tag
      xml.OpenTag("buttonGroup");
      xml.AppendAttribute("id", FormattedId);
      if (HasVisible)
        xml.AppendAttribute("getVisible", "IxmeRaRibbon_GetVisible");
      // Children are created lazily on the first render only; when HasChildren is already true
      // they are reused, so re-rendering never duplicates items.
      if (!HasChildren && Definition.Items != null)
      {
        foreach (RibbonDefinition.RibbonControl c in Definition.Items)
        {
          // Add control
          Set.Create(this, c);
        }
      }

      // Base writes the child controls, so it must run after they are created and before the tag
      // is closed.
      base.AppendXml(xml);
      xml.CloseTag();
    }

    #endregion
  }
}
