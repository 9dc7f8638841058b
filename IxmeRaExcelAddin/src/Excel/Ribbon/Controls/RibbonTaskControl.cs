using IxmeRa.Stdlib;
using RibbonControl = IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl;

namespace IxmeRa.ExcelAddin.Excel.Ribbon.Controls
{
  /// <summary>
  ///   Control that is a container of groups that are added to the parent without a tag of its own.
  /// </summary>
  public class RibbonTaskControl : RibbonControl
  {
    #region Public Fields

    /// <summary>
    ///   Definition of this control.
    /// </summary>
    public RibbonDefinition.RibbonTask Definition;

    #endregion Public Constructors

    #region Visual builder constructors

    /// <summary>
    ///   Visual builder constructor.
    /// </summary>
    public RibbonTaskControl(RibbonDefinition.RibbonTask definition, Expression visible, Expression enabled)
      : base(definition, visible, enabled)
    {
      Definition = definition;
      if (VisibleExpression != null)
      {
        // The sender and event data are discarded and both are passed as null, so the handler must
        // not rely on either.
        VisibleExpression.Changed += (sender, e) => VisibleChangedInvalidateChildren(null, null);
      }
    }

    #endregion

    #region Command Constructors

    /// <summary>
    ///   Create the set control.
    /// </summary>
    public RibbonTaskControl(RibbonSet set, RibbonControl parent, RibbonDefinition.RibbonTask definition)
      : base(set, parent, definition)
    {
      Definition = definition;
      if (!string.IsNullOrEmpty(definition.Value))
      {
        Expression = Expression.Parse(definition.Value);
      }

      // With no Visible setting, the Value expression doubles as visibility; both may be null,
      // leaving the task always shown.
      VisibleExpression = GetProperty(Definition.Visible, VisibleChangedInvalidateChildren) ?? Expression;
    }

    #endregion

    #region XML

    /// <summary>
    ///   Append the XML of this class to the given builder.
    /// </summary>
    /// <param name="xml">The Xml.</param>
    protected internal override void AppendXml(RibbonSet.Builder xml)
    {
      // A task writes no tag of its own; its groups are written straight into the parent's markup.
      if (!HasChildren && Definition.Groups != null)
      {
        // Groups
        foreach (RibbonDefinition.RibbonControl c in Definition.Groups)
        {
          Set.Create(this, c);
        }
      }
      base.AppendXml(xml);
    }
    #endregion
  }
}
