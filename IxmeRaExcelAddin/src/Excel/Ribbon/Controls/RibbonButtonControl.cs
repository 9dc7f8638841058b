#region Using Directives

using System;
using System.Reflection;

using IxmeRa.Stdlib;
using IxmeRa.Stdlib.CodeGenerator;
using IxmeRa.Stdlib.Testing;

#endregion

namespace IxmeRa.ExcelAddin.Excel.Ribbon.Controls {

	/// <summary>
	/// 
	/// </summary>
	public class RibbonButtonControl : RibbonControl {
        public RibbonDefinition.RibbonButton Definition;

		// expression instantiated from Definition.Action that is an IL compilable expression and can be used elsewhere as sort-of cached property
		[Parameter(3)]
		private readonly MethodExpression ActionMethod;

		// The argument to pass into an action that cannot resolve it
		[Parameter(4)]
		private readonly object Value;
	
		/// <summary>
		/// Construct a un-attached rbc in order to use the generator in design time.
		/// </summary>
		/// <param name="visible">An expression that gets fed into the COM visibility callback</param>
		/// <param name="enabled">An expression that gets fed into the COM enabled callback</param>
		/// <param name="action">An optional expression</param>
		public RibbonButtonControl(RibbonDefinition.RibbonButton definition, Expression visible, Expression enabled, MethodExpression action, object value = null) : base(definition, visible, enabled) {
            this.Definition = definition;
            this.ActionMethod = action;
			this.Value = value;

			if (VisibleExpression != null) {
				// These handlers cover expressions passed in directly; the other constructor
				// subscribes through GetProperty.
				VisibleExpression.Changed += new EventHandler(VisibleChanged);
			}

			if (EnabledExpression != null) {
				EnabledExpression.Changed += new EventHandler(EnabledChanged);
			}
		}

		/// <summary>
		/// Construct a new rbc with the specified set and attach to the parent
		/// </summary>
		/// <param name="rm"></param>
		/// <param name="parent"></param>
		/// <param name="definition"></param>
		public RibbonButtonControl(RibbonSet rm, RibbonControl parent, RibbonDefinition.RibbonButton definition)
            : base(rm, parent, definition) {
            this.Definition = definition;

            // take reference to the expressions
            VisibleExpression = GetProperty(Definition.Visible, VisibleChanged);
            EnabledExpression = GetProperty(Definition.Enabled, EnabledChanged);

            // configure action routing
            if (!string.IsNullOrEmpty(Definition.Action)) {
                ActionMethod = GetMethod(Definition.Action);

                // set the Value for the action if there is an Arg param that is a string or enum and matches the argument of the method
                ParameterInfo[] parameters = ActionMethod.Method.GetParameters();
                // The value given to the action is chosen by the method's signature: a trailing
                // string parameter takes the raw text, a leading RibbonControl parameter takes the
                // definition, and otherwise the text is parsed as an enum of the last parameter's
                // type.
                if (parameters.Length > 0) {
                    if (parameters[parameters.Length - 1].ParameterType == typeof(string)) {
                        Value = Definition.Value;
                    }
                    else if (parameters[0].ParameterType == typeof(RibbonDefinition.RibbonControl)) {
                        Value = Definition;
                    }
                    else if (Definition.Value != null) {
                        // This line is only reached when Definition.Value is not null.
                        Value = Reflection.GetEnumValue<object>(Definition.Value, parameters[parameters.Length - 1].ParameterType);
                    }
                }
            }
        }

        /// <summary>
        /// Creates an XML representation of this button
        /// </summary>
        /// <param name="xml"></param>
        protected internal override void AppendXml(RibbonSet.Builder xml) {
			xml.OpenTag(@"button");
			xml.AppendAttribute(@"id", FormattedId);
			xml.AppendAttribute(@"label", Definition.Label);
			xml.AppendAttribute(@"image", ImageName(Definition.Image));
			xml.AppendAttribute(@"keytip", Definition.KeyTip);
			xml.AppendAttribute(@"supertip", Definition.SuperTip);
			xml.AppendAttribute(@"screentip", Definition.ScreenTip);
			xml.AppendAttribute(@"size", ImageSize);

			// register with ribbonui that visible is supported
			if (HasVisible) {
				// Callback names must match the handler methods the add-in exposes to the ribbon.
				xml.AppendAttribute(@"getVisible", @"IxmeRaRibbon_GetVisible");
			}

			// button is/should be correct as default behaviour is to show enabled
			// allows complex expressions to determine the enabled state of individual items
			if (HasEnabled) {
				xml.AppendAttribute(@"getEnabled", @"IxmeRaRibbon_GetEnabled");
			}

			xml.AppendAttribute(@"onAction", @"IxmeRaRibbon_OnAction");

			xml.CloseTag();
		}

		#region Action Handling
	
		/// <summary>
		/// An action request has been resolved. Action the command
		/// </summary>
		/// <param name="controlChild"></param>
		protected override bool ExecuteAction(RibbonControl controlChild, ref object returnValue) {
            bool result = true;

			// this can happen when top level action is a gallery, not sure if should do action for galleries
			if (ActionMethod != null) {
				// Value is used only for parameters that cannot be resolved from the context, the
				// definition or this control.
				result = InvokeAction(ActionMethod, Value, ref returnValue, _definition);
			}

			// Activation happens after the action, even when the action returned false.
			if (!string.IsNullOrEmpty(Definition.Activate)) {
				// activate the first window that matches filter
				ApplicationBase.Instance.Activate(Definition.Activate, true);
			}

            // return false to prevent chained PostAction firing when set to false, and not successfully invoked
            // the above block treats a non-existent Method as returning true, so a false returned here indicates
            // that RibbonControl should not fire the PostAction, assuming there is one.
            return result;
        }
		#endregion
	}
}
