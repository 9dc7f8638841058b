/*
 * Models a ribbon menu that can be built in two ways: from ready-made expressions and an action,
 * or from a definition whose visible, enabled, value and action strings are resolved through the
 * base class. AppendXml writes a "menu" element with its attributes and shared callback names,
 * creates child controls from Definition.Items if there are none yet, and lets the base write the
 * rest inside the element. On a click, ExecuteAction runs the optional action method and then the
 * optional activation.
 */
using System;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.CodeGenerator;
using IxmeRa.Stdlib.Testing;
using RibbonControl = IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl;

namespace IxmeRa.ExcelAddin.Excel.Ribbon.Controls
{
  /// <summary>
  ///   Control that is a container of other controls and forms a single menu.
  /// </summary>
  /// <seealso cref="IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl" />
  public class RibbonMenuControl : RibbonControl
  {
    #region Public Fields

    /// <summary>
    ///   Definition of this control.
    /// </summary>
    public RibbonDefinition.RibbonMenu Definition;

    /// <summary>
    ///   Action method expression.
    /// </summary>
    [Parameter(3)]
    private readonly MethodExpression ActionMethod;

    #endregion Public Constructors

    /// <summary>
    ///   Visual builder constructor.
    /// </summary>
    public RibbonMenuControl(RibbonDefinition.RibbonMenu definition, Expression visible = null, Expression enabled = null, MethodExpression action = null)
      : base(definition, visible, enabled)
    {
      Definition = definition;
      ActionMethod = action;
      // A null expression means the visibility is fixed, so there is nothing to subscribe to.
      if (VisibleExpression != null)
      {
        VisibleExpression.Changed += VisibleChanged;
      }

      if (EnabledExpression != null)
      {
        EnabledExpression.Changed += EnabledChanged;
      }
    }

    #region Command Constructors

    /// <summary>
    ///   Create the set control.
    /// </summary>
    public RibbonMenuControl(RibbonSet set, RibbonControl parent, RibbonDefinition.RibbonMenu definition)
      : base(set, parent, definition)
    {
      Definition = definition;
      if (!string.IsNullOrEmpty(definition.Value))
      {
        // An empty Value leaves Expression as the base constructor set it.
        Expression = Expression.Parse(definition.Value);
      }

      VisibleExpression = GetProperty(Definition.Visible, VisibleChanged);
      EnabledExpression = GetProperty(Definition.Enabled, EnabledChanged);
      if (!string.IsNullOrEmpty(Definition.Action))
      {
        ActionMethod = GetMethod(Definition.Action);
        int paramCount = ActionMethod.Method.GetParameters().Length;
        // A method with zero or one parameter passes this check; one with two parameters fails it.
        Verify.Assert(paramCount <= 1, string.Format("{0} method should accept a single argument", Definition.Action));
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
      xml.OpenTag("menu");
      xml.AppendAttribute("id", FormattedId);
      xml.AppendAttribute("label", Definition.Label);
      xml.AppendAttribute("image", ImageName(Definition.Image));
      xml.AppendAttribute("keytip", Definition.KeyTip);
      xml.AppendAttribute("supertip", Definition.SuperTip);
      xml.AppendAttribute("screentip", Definition.ScreenTip);
      xml.AppendAttribute("size", ImageSize);

      // Callback attributes are written only when the matching expression exists, so Excel asks
      // for the state only when it can change.
      if (HasVisible)
        xml.AppendAttribute("getVisible", "IxmeRaRibbon_GetVisible");
      if (HasEnabled)
        xml.AppendAttribute("getEnabled", "IxmeRaRibbon_GetEnabled");

      // Set.Create is called only while the menu has no children, so a later XML pass does not
      // create a second copy of each item.
      if (!HasChildren && Definition.Items != null)
      {
        foreach (RibbonDefinition.RibbonControl c in Definition.Items)
        {
          // Add control
          Set.Create(this, c);
        }
      }

      // This is called before CloseTag, so anything the base writes ends up inside the menu
      // element.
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
      // Execute action method
      if (ActionMethod != null)
      {
        // A menu passes no value to its action, unlike state buttons.
        callback = InvokeAction(ActionMethod, null, ref returnValue, _definition);
      }

      // Check activate
      if (!string.IsNullOrEmpty(Definition.Activate))
      {
        // The activation runs whether or not the action returned false.
        ApplicationBase.Instance.Activate(Definition.Activate, true);
      }

      // This stays true when there is no action method.
      return callback;
    }

    #endregion
  }
}
