using IxmeRa.Stdlib;
using RibbonControl = IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl;

namespace IxmeRa.ExcelAddin.Excel.Ribbon.Controls
{
  /// <summary>
  ///   Control that proxies another control.
  /// </summary>
  /// <seealso cref="IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl" />
  public class RibbonPlaceHolderControl : RibbonControl
  {
    #region Public Fields

    /// <summary>
    ///   The proxy definition.
    /// </summary>
    public RibbonDefinition.RibbonPlaceHolder Definition;

    #endregion Public Constructors

    /// <summary>
    ///   Visual builder constructor.
    /// </summary>
    public RibbonPlaceHolderControl(RibbonDefinition.RibbonPlaceHolder definition, Expression visible, Expression enabled)
      : base(definition, visible, enabled)
    {
      Definition = definition;
    }

    /// <summary>
    ///   Command based control.
    /// </summary>
    public RibbonPlaceHolderControl(RibbonSet set, RibbonControl parent, RibbonDefinition.RibbonPlaceHolder definition)
      : base(set, parent, definition)
    {
      Definition = definition;
    }

    #region XML

    /// <summary>
    /// Append the XML of this class to the given builder.
    /// </summary>
    /// <param name="xml">The Xml.</param>
    protected internal override void AppendXml(RibbonSet.Builder xml)
    {
      // On the first render the placeholder builds the target control as its child and emits the
      // target's markup instead of its own.
      if (!HasChildren)
      {
        // Find the proxy control
        RibbonDefinition.RibbonControl find = Definition.RibbonDefinition.GetControlById(Definition.Content);
        // The target definition is looked up by the Content id and created under this placeholder,
        // so later renders take the else branch.
        RibbonControl control = Set.Create(this, find);

        // Proxy properties
        if (!string.IsNullOrEmpty(Definition.Visible))
        {
          // A non-empty Visible on the placeholder overrides the target's own and refreshes the
          // target control, not the placeholder.
          control.VisibleExpression = GetProperty(Definition.Visible, control.VisibleChanged);
        }

        if (!string.IsNullOrEmpty(Definition.Enabled))
        {
          control.EnabledExpression = GetProperty(Definition.Enabled, control.EnabledChanged);
        }

        if (!string.IsNullOrEmpty(Definition.Value))
        {
          // A placeholder Value replaces the target's expression, so one definition can be reused
          // with different values.
          control.Expression = Expression.Parse(Definition.Value);
        }

        // The child's markup is appended directly, so a placeholder never writes a tag of its own.
        control.AppendXml(xml);
      }
      else
      {
        // Later renders only write the already created child through the base.
        base.AppendXml(xml);
      }
    }

    #endregion

    #region IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl Members

    /// <summary>
    ///   Is the control enabled?
    /// </summary>
    public override bool IsEnabled
    {
      get
      {
        return base.IsEnabled;
      }
    }

    /// <summary>
    ///   Gets a value indicating whether [use large image].
    /// </summary>
    /// <value><c>true</c> if [use large image]; otherwise, <c>false</c>.</value>
    protected internal override bool UseLargeImage
    {
      get
      {
        // Inherits from parent
        return Parent.UseLargeImage;
      }
    }

    #endregion
  }
}
