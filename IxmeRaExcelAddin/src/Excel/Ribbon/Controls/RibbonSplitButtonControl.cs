using System;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.CodeGenerator;
using IxmeRa.Stdlib.Testing;
using RibbonControl = IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl;

namespace IxmeRa.ExcelAddin.Excel.Ribbon.Controls
{
  /// <summary>
  ///   Control that combines a button with a menu of other controls.
  /// </summary>
  /// <seealso cref="IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl" />
  public class RibbonSplitButtonControl : RibbonControl
  {
    #region Members

    /// <summary>
    ///   The control definition associated with this control.
    /// </summary>
    private RibbonDefinition.RibbonSplitButton Definition;

    /// <summary>
    ///   Action method expression.
    /// </summary>
    [Parameter(3)]
    private readonly MethodExpression ActionMethod;

    #endregion
    #region Public Constructors

    /// <summary>
    ///   Visual builder constructor.
    /// </summary>
    public RibbonSplitButtonControl(RibbonDefinition.RibbonSplitButton definition, Expression visible, Expression enabled, MethodExpression action)
      : base(definition, visible, enabled)
    {
      Definition = definition;
      ActionMethod = action;
      if (VisibleExpression != null)
      {
        VisibleExpression.Changed += VisibleChanged;
      }

      if (EnabledExpression != null)
      {
        EnabledExpression.Changed += EnabledChanged;
      }
    }

    /// <summary>
    ///   Constructor from a command arguments.
    /// </summary>
    public RibbonSplitButtonControl(RibbonSet rm, RibbonControl parent, RibbonDefinition.RibbonSplitButton definition)
      : base(rm, parent, definition)
    {
      Definition = definition;
      // Get expressions
      VisibleExpression = GetProperty(Definition.Visible, VisibleChanged);
      EnabledExpression = GetProperty(Definition.Enabled, EnabledChanged);
      if (!string.IsNullOrEmpty(Definition.Action))
      {
        ActionMethod = GetMethod(Definition.Action);
        int paramCount = ActionMethod.Method.GetParameters().Length;
        // Zero or one parameter is accepted; the split button always passes a null value, so a
        // one-parameter action receives null.
        Verify.Assert(paramCount <= 1, string.Format("{0} method should accept a single argument", Definition.Action));
      }
    }

    #endregion

    #region IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl Members

    internal override bool ExecuteForChildActions
    {
      get
      {
        // The definition decides whether this control's action also runs when a child item is
        // clicked.
        return Definition.ExecuteForChildActions;
      }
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
      xml.OpenTag("splitButton");
      xml.AppendAttribute("id", FormattedId);
      xml.AppendAttribute("size", ImageSize);

      if (HasVisible)
        xml.AppendAttribute("getVisible", "IxmeRaRibbon_GetVisible");
      if (HasEnabled)
        xml.AppendAttribute("getEnabled", "IxmeRaRibbon_GetEnabled");
      
      // Embed controls
      xml.OpenTag("button");
      // The inner button needs an id distinct from the split button's own id, hence
      // AdditionalFormattedId.
      xml.AppendAttribute("id", AdditionalFormattedId);
      xml.AppendAttribute("label", Definition.Label);
      xml.AppendAttribute("image", ImageName(Definition.Image));
      xml.AppendAttribute("keytip", Definition.KeyTip);
      xml.AppendAttribute("supertip", Definition.SuperTip);
      xml.AppendAttribute("screentip", Definition.ScreenTip);
      // Without an action the inner button gets no onAction and does nothing when clicked.
      if (ActionMethod != null)
        xml.AppendAttribute("onAction", "IxmeRaRibbon_OnAction");
      xml.CloseTag();

      // When we have a child we already have the menu
      if (!HasChildren)
      {
        // Menu
        Set.Create(this, Definition.Menu);
      }

      // Base writes the menu child after the inner button, matching the order a split button
      // expects.
      base.AppendXml(xml);
      xml.CloseTag();
    }

    #endregion
    #region IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl Members

    /// <summary>
    /// Execute the action method.
    /// </summary>
    /// <param name="controlChild">Control child.</param>
    /// <param name="returnValue">Return value.</param>
    protected override bool ExecuteAction(RibbonControl controlChild, ref object returnValue)
    {
      bool callback = true;
      if (ActionMethod != null)
      {
        callback = InvokeAction(ActionMethod, null, ref returnValue, _definition);
      }

      // Check activate
      if (!string.IsNullOrEmpty(Definition.Activate))
      {
        // Activation runs after the action, whether or not an action method exists.
        ApplicationBase.Instance.Activate(Definition.Activate, true);
      }

      return callback;
    }

    #endregion
  }
}
