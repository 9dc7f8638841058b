using IxmeRa.Stdlib;
using IxmeRa.XML.RibbonDefinition;

namespace IxmeRa.Excel.Ribbon.Controls;

/// <summary>
/// Button that invokes an optional action method, passing zero or one fixed argument.
/// </summary>
public class RibbonButtonControl: RibbonControl
{
	/// <summary>
	/// Constructor for the RibbonButton
	/// </summary>
	/// <param name="definition"> Ribbon defintion </param>
	/// <param name="visible"> Property for visibility </param>
	/// <param name="enabled"> Property for enable state </param>
	/// <param name="action"> Property for action key </param>
	/// <param name="value"> Property for value key </param>
	public RibbonButtonControl(RibbonButton definition, Expression visible, Expression enabled, MethodExpression action, object? value) :base(definition, visible, enabled)
	{
		this.Definition = definition;
		ActionMethod = action;
		Value = value;
		if (VisibleExpression != null) {
			VisibleExpression.Changed += VisibleChanged;
		}
		if (EnabledExpression != null) {
			EnabledExpression.Changed += EnabledChanged;
		}
	}

	/// <summary>
	/// Constructor for the RibbonButton
	/// </summary>
	/// <param name="set"> RibbonSet instance </param>
	/// <param name="parent"> Parent RibbonControl </param>
	/// <param name="definition"> Ribbon defintion </param>
	public RibbonButtonControl(RibbonSet set, RibbonControl parent, RibbonButton definition) :base(set, definition)
	{
		this.Parent = parent;
		this.Definition = definition;
		VisibleExpression = GetProperty(Definition.Visible, VisibleChanged);
		EnabledExpression = GetProperty(Definition.Enabled, EnabledChanged);

		if (!string.IsNullOrEmpty(Definition.Action)) {
			ActionMethod = GetMethod(Definition.Action);
			var parameters = ActionMethod.Method.GetParameters();
			Verify.Assert(parameters.Length <= 1, string.Format("{0} method must accept one or no arguments", Definition.Action));
			if (parameters.Length == 1) {
				// The parameter type decides the argument: a string gets the raw Value text, a
				// RibbonControl gets this definition, and any other type gets Value parsed as an
				// enum member of that type. The argument is fixed here, once, at construction.
				Value = parameters[0].ParameterType == typeof(string)? Definition.Value : parameters[0].ParameterType == typeof(IxmeRa.XML.RibbonDefinition.RibbonControl)? Definition : Reflection.GetEnumValue<object>(Definition.Value, parameters[0].ParameterType);
				Verify.Assert(Value != null);
			}
		}
	}

	/// <summary>
	/// Renders the the button for embassy
	/// </summary>
	protected internal override void AppendXml(Builder xml)
	{
		xml.OpenTag("button");
		xml.AppendAttribute("id", FormattedId);
		xml.AppendAttribute("label", Definition.Label);
		xml.AppendAttribute("image", ImageName(Definition.Image));
		xml.AppendAttribute("keytip", Definition.KeyTip);
		xml.AppendAttribute("supertip", Definition.SuperTip);
		xml.AppendAttribute("screentip", Definition.ScreenTip);
		xml.AppendAttribute("size", ImageSize);
		if (HasVisible) {
			xml.AppendAttribute("getVisible", "Ribbon_GetVisible");
		}
		if (HasEnabled) {
			xml.AppendAttribute("getEnabled", "Ribbon_GetEnabled");
		}
		// onAction is always emitted; a button with no action still runs activation when clicked.
		xml.AppendAttribute("onAction", "Ribbon_OnAction");

		xml.CloseTag();
	}

	/// <summary>
	/// Ribon button clicked handler
	/// </summary>
	protected internal override bool OnAction(RibbonControl controlChild)
	{
		if (base.OnAction(controlChild)) {
			var retval = true;
			if (ActionMethod != null) {
				using (Verify.PushContext("Action", Definition.Action)) {
					LogUsage(Definition.Action, Value == null ? "" : Value.ToString());
					using (ActionScope.Begin()) {
						// A null Value means a method with no parameters, so it is called with an
						// empty argument array.
						var result = ActionMethod.Invoke(Value == null ? new object[0] : new[] {Value});
						// Only a boolean result changes the return value. Any other result leaves
						// it true.
						if (result is System.Boolean) {
							retval = (System.Boolean) result;
						}
					}
				}
			}

			if (!string.IsNullOrEmpty(Definition.Activate)) {
				ApplicationBase.Instance.Activate(Definition.Activate, true);
			}

			return retval;
		}

		return false;
	}

	// public so it cane be used in the invoke method, when we are called from ribbon itself
	public RibbonButton Definition;
	[IxmeRa.Stdlib.CodeGenerator.Parameter(3)]
	private readonly MethodExpression? ActionMethod;
	[IxmeRa.Stdlib.CodeGenerator.Parameter(4)]
	private readonly object? Value;
}
