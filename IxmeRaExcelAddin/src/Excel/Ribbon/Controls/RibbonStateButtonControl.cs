using System;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.CodeGenerator;
using IxmeRa.Stdlib.Testing;
using RibbonControl = IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl;

namespace IxmeRa.ExcelAddin.Excel.Ribbon.Controls
{
  /// <summary>
  ///   Control that has a callback and two states: pressed and not pressed.
  /// </summary>
  /// <seealso cref="IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl" />
  public abstract class RibbonStateButtonControl : RibbonControl
  {
    #region Public Fields

    /// <summary>
    ///   Pressed handler.
    /// </summary>
    [Parameter(3)]
    public Expression PressedExpression;

    /// <summary>
    ///   Action method expression.
    /// </summary>
    [Parameter(4)]
    public MethodExpression ActionMethod;

    /// <summary>
    ///   Value of the button.
    /// </summary>
    [Parameter(5)]
    public readonly object Value;
    /// <summary>
    ///   The control definition associated with this control.
    /// </summary>
    public RibbonDefinition.RibbonStateButton Definition;

    #endregion Public Constructors

    #region Visual builder constructors

    /// <summary>
    ///   Visual builder constructor.
    /// </summary>
    /// <param name="definition">The button definition.</param>
    /// <param name="action">The action on click.</param>
    /// <param name="pressed">The is pressed.</param>
    /// <param name="visible">Visible property.</param>
    /// <param name="enabled">Enabled property.</param>
    /// <param name="value">Value for actions.</param>
    public RibbonStateButtonControl(RibbonDefinition.RibbonStateButton definition, Expression visible, Expression enabled, Expression pressed, MethodExpression action, object value)
      : base(definition, visible, enabled)
    {
      Definition = definition;
      // Pressed may be null; AppendXml then writes no getPressed, and clicking without an action
      // would dereference it.
      PressedExpression = pressed;
      ActionMethod = action;
      Value = value;
      if (VisibleExpression != null)
      {
        VisibleExpression.Changed += VisibleChanged;
      }

      if (EnabledExpression != null)
      {
        EnabledExpression.Changed += EnabledChanged;
      }

      if (PressedExpression != null)
      {
        PressedExpression.Changed += PressedChanged;
      }
    }

    #endregion

    #region Command Constructors

    /// <summary>
    ///   Create the button definition.
    /// </summary>
    protected RibbonStateButtonControl(RibbonSet set, RibbonControl parent, RibbonDefinition.RibbonStateButton definition)
      : base(set, parent, definition)
    {
      Definition = definition;
      // Pressed is wired before visible and enabled; each change invalidates only this control.
      PressedExpression = GetProperty(Definition.Pressed, PressedChanged);
      VisibleExpression = GetProperty(Definition.Visible, VisibleChanged);
      EnabledExpression = GetProperty(Definition.Enabled, EnabledChanged);
      // Generate method expression
      if (!string.IsNullOrEmpty(Definition.Action))
      {
        // Generate
        ActionMethod = GetMethod(Definition.Action);

        // Check for the single value argument
        System.Reflection.ParameterInfo[] parameters = ActionMethod.Method.GetParameters();
        Verify.Assert(parameters.Length <= 1, string.Format("{0} method must accept one or no arguments {1}", Definition.Action, parameters.Length));
        // With one parameter, the definition's Value is converted to that parameter's type, e.g.
        // an enum name to its enum value, and must not come out null.
        if (parameters.Length == 1)
        {
          // Get passed value
          Value = Reflection.GetEnumValue<object>(Definition.Value, parameters[0].ParameterType, true);
          Verify.Assert(Value != null);
        }
      }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Pressed property changed, invalidate.
    /// </summary>
    /// <param name="sender">Sender.</param>
    /// <param name="e">Event.</param>
    public void PressedChanged(object sender, EventArgs e)
    {
      // Forces the ribbon to ask again for the pressed state through getPressed.
      Invalidate();
    }

    #endregion

    #region XML

    /// <summary>
    ///   Append the XML of this class to the given builder.
    /// </summary>
    /// <param name="xml">The Xml.</param>
    protected internal override void AppendXml(RibbonSet.Builder xml)
    {
      // Checkboxes and toggle buttons share this class; only the tag name and a few attributes
      // differ.
      xml.OpenTag(Definition is RibbonDefinition.RibbonCheckbox ? "checkBox" : "toggleButton");
      // Attributes
      if (!(Definition is RibbonDefinition.RibbonCheckbox))
      {
        xml.AppendAttribute("image", ImageName(Definition.Image));
        xml.AppendAttribute("size", ImageSize);
      }
      xml.AppendAttribute("id", FormattedId);
      xml.AppendAttribute("label", Definition.Label);
      xml.AppendAttribute("keytip", Definition.KeyTip);
      xml.AppendAttribute("supertip", Definition.SuperTip);
      xml.AppendAttribute("screentip", Definition.ScreenTip);
      if (!(Definition is RibbonDefinition.RibbonCheckbox))
      {
        xml.AppendAttribute("showLabel", ShowLabel ? "true" : "false");
      }

      if (HasVisible)
        xml.AppendAttribute("getVisible", "IxmeRaRibbon_GetVisible");
      if (HasEnabled)
        xml.AppendAttribute("getEnabled", "IxmeRaRibbon_GetEnabled");

      // Check for state button
      if (PressedExpression != null)
      {
        xml.AppendAttribute("getPressed", "IxmeRaRibbon_GetState");
      }

      // Check for action button or state button
      if (ActionMethod != null || PressedExpression != null)
      {
        // A pure state button with no action still needs onAction so a click can flip its pressed
        // value.
        xml.AppendAttribute("onAction", "IxmeRaRibbon_OnActionWithState");
      }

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
        // When an action exists it alone decides the new state; PressedExpression is not touched
        // here.
        callback = InvokeAction(ActionMethod, Value, ref returnValue, _definition);
      }
      else
      {
        // Check state for toggle
        PressedExpression.Value = Definition is RibbonDefinition.RibbonPressButton || !State;
      }
      // Invalidates after every click so getPressed is read again.
      Invalidate();

      return callback;
    }

    #endregion

    /// <summary>
    /// Gets a value indicating whether this <see cref="IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonStateButtonControl"/> is state.
    /// </summary>
    /// <value><c>true</c> if state; otherwise, <c>false</c>.</value>
    protected internal override bool State
    {
      get
      {
        // Anything other than a boxed true, including null or a non-bool, counts as not pressed.
        return PressedExpression.Value is bool && (bool) PressedExpression.Value;
      }
    }
  }
}
