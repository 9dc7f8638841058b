/*
 * Implements toggle-style ribbon controls (press buttons, toggle buttons and check boxes) on one
 * base class that holds a pressed-state expression and an optional action method. AppendXml writes
 * a checkBox for checkbox definitions and a toggleButton for the rest, and it wires the getPressed
 * and onAction callbacks only when the matching members exist. On a click, OnAction either calls
 * the action with the resolved Value or, when there is no action, writes the new pressed state
 * into PressedExpression; in both cases the control is then invalidated. State reads the pressed
 * state back for Ribbon.GetState.
 */
using System;
using System.Windows.Forms;
using IxmeRa.Excel.Ribbon.Controls;
using IxmeRa.Excel.Utilities;
using IxmeRa.Stdlib.CodeGenerator;
using IxmeRa.Stdlib;
using IxmeRa.XML;
using Parameter=IxmeRa.Stdlib.CodeGenerator.ParameterAttribute;
using Microsoft.Office.Core;
using IxmeRa.Stdlib.UI;
using IxmeRa.Excel.Ribbon.Menus;
using IxmeRa.UI.Services;
using Type = System.Type;
using IxmeRa.UI.SdkServices.Connections;
using System.Drawing;
using System.Drawing.Design;
using RibbonStateButton = IxmeRa.XML.RibbonDefinition.RibbonStateButton;
using RibbonCheckbox = IxmeRa.XML.RibbonDefinition.RibbonCheckbox;
using RibbonPressButton = IxmeRa.XML.RibbonDefinition.RibbonPressButton;

namespace IxmeRa.Excel.Ribbon.Controls
{
	public abstract class RibbonStateButtonControl : RibbonControl
	{
		public RibbonStateButton Definition;

		/// <summary>
		/// Indices 3, 4 and 5 match the pressed, action and value arguments of the six-argument
		/// constructor.
		/// </summary>
		[Parameter(3)]
		public Expression PressedExpression;
		
		[Parameter(4)]
		public MethodExpression ActionMethod;

		[Parameter(5)]
		public readonly object Value;

		public RibbonStateButtonControl(RibbonStateButton definition, Expression visible, Expression enabled, Expression pressed, MethodExpression action, object value)
			: base(definition, visible, enabled)
		{
			this.Definition = definition;
			this.PressedExpression = pressed;
			this.ActionMethod = action;
			this.Value = value;

			if (this.VisibleExpression != null)
				this.VisibleExpression.Changed += this.VisibleChanged;

			if (this.EnabledExpression != null)
				this.EnabledExpression.Changed += this.EnabledChanged;

			// A change in the pressed expression calls PressedChanged, which invalidates the
			// control.
			if (PressedExpression != null)
				PressedExpression.Changed += PressedChanged;
		}

		protected RibbonStateButtonControl(RibbonSet set, RibbonControl parent, RibbonStateButton definition)
			: base(set, definition)
		{
			this.Parent = parent;
			this.Definition = definition;
			
			PressedExpression = GetProperty(Definition.Pressed, PressedChanged);
			this.VisibleExpression = GetProperty(this.Definition.Visible, this.VisibleChanged);
			this.EnabledExpression = GetProperty(this.Definition.Enabled, this.EnabledChanged);

			if (!String.IsNullOrEmpty(Definition.Action))
			{
				this.ActionMethod = GetMethod(Definition.Action);
				var p = ActionMethod.Method.GetParameters();

				Verify.Assert(p.Length <= 1, "{0} method must accept one or no arguments", Definition.Action);
				// For a one-parameter action, Definition.Value is turned into a value of that
				// parameter's type through Reflection.GetEnumValue and must not come out null; a
				// parameterless action leaves Value null.
				if (p.Length == 1)
				{
					Value = Reflection.GetEnumValue<object>(Definition.Value, p[0].ParameterType);
					Verify.Assert(Value != null);
				}
			}
		}

		public void PressedChanged(object sender, EventArgs e)
		{
			Invalidate();
		}

		protected internal override void AppendXml(Ribbon.Builder xml)
		{
			// Check boxes leave out image and size, and every kind gets showLabel written as true
			// or false.
			xml.OpenTag(Definition is RibbonCheckbox ? "checkBox" : "toggleButton");
			if (!(Definition is RibbonCheckbox))
			{
				xml.AppendAttribute("image", this.ImageName(Definition.Image));
				xml.AppendAttribute("size", this.ImageSize);
			}
			xml.AppendAttribute("id", this.FormattedId);
			xml.AppendAttribute("label", Definition.Label);
			xml.AppendAttribute("keytip", Definition.KeyTip);
			xml.AppendAttribute("supertip", Definition.SuperTip);
			xml.AppendAttribute("screentip", Definition.ScreenTip);
			xml.AppendAttribute("showLabel", this.ShowLabel ? "true" : "false");
			
			if (HasVisible)
				xml.AppendAttribute("getVisible", "Ribbon_GetVisible");
			
			if (HasEnabled)
				xml.AppendAttribute("getEnabled", "Ribbon_GetEnabled");

			if (PressedExpression != null)
				xml.AppendAttribute("getPressed", "Ribbon_GetState");

			// onAction is wired whenever a pressed expression exists, even without an action
			// method, because OnAction can then update the pressed state by itself.
			if (ActionMethod != null || PressedExpression != null)
				xml.AppendAttribute("onAction", "Ribbon_OnActionWithState");

			xml.CloseTag();
		}

		protected internal override bool OnAction(RibbonControl controlChild)
		{
			if (base.OnAction(controlChild))
			{
				bool result = true;

				if (ActionMethod != null)
				{
					// When Value is set it is the only argument, and otherwise the method is
					// called with an empty argument array; a non-bool return counts as true.
					using (Verify.PushContext("Action", Definition.Action))
					{
						LogUsage(Definition.Action, "");
						using (ApplicationBase.Instance.LongOperation())
							result = ActionMethod.Invoke(Value == null ? new object[0] : new object[] { Value }) as bool? ?? true;
					}
				}
				else
				{
					// Without an action, a press button always sets pressed to true, while toggle
					// buttons and check boxes flip it: a State of false becomes true and the
					// reverse.
					this.PressedExpression.Value = Definition is RibbonPressButton ? true : !State;
				}

				// Runs after either branch, so the control is refreshed even when the action
				// itself changed the state.
				Invalidate();

				return result;
			}

			return false;

		}

		protected internal override bool State
		{
			get
			{
				// True only when the expression holds a boxed bool true; null or any non-bool
				// value reads as not pressed.
				return this.PressedExpression.Value is bool && (bool)this.PressedExpression.Value;
			}
		}
	}

	public class RibbonPressButtonControl : RibbonStateButtonControl
	{
		public RibbonPressButtonControl(RibbonPressButton definition, Expression visible, Expression enabled, Expression pressed, MethodExpression action, object value)
			: base(definition, visible, enabled, pressed, action, value)
		{
			this.Definition = definition;
		}

		/// <summary>
		/// The (set, parent, definition) constructors just pass through, and the base class
		/// resolves the expressions, the action and Value.
		/// </summary>
		public RibbonPressButtonControl(RibbonSet set, RibbonControl parent, RibbonStateButton definition)
			: base(set, parent, definition)
		{
		}
	}

	public class RibbonToggleButtonControl: RibbonStateButtonControl
	{
		public RibbonToggleButtonControl(RibbonStateButton definition, Expression visible, Expression enabled, Expression pressed, MethodExpression action, object value)
			: base(definition, visible, enabled, pressed, action, value)
		{
			this.Definition = definition;
		}

		public RibbonToggleButtonControl(RibbonSet set, RibbonControl parent, RibbonStateButton definition)
			: base(set, parent, definition)
		{
		}
	}

	public class RibbonCheckboxControl : RibbonStateButtonControl
	{
		public RibbonCheckboxControl(RibbonStateButton definition, Expression visible, Expression enabled, Expression pressed, MethodExpression action, object value)
			: base(definition, visible, enabled, pressed, action, value)
		{
			this.Definition = definition;
		}

		public RibbonCheckboxControl(RibbonSet set, RibbonControl parent, RibbonStateButton definition)
			: base(set, parent, definition)
		{
		}
	}
}
