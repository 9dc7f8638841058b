/*
 * Shows a validation message only while a parsed boolean condition is false. ResolveBindings keeps
 * the context expression and parses Definition.Condition against it. CreateControls then builds a
 * severity-based icon and a tinted label. OnCreatedControls subscribes to the condition's Changed
 * event. Validate evaluates the condition, shows or hides the element, refreshes the message text
 * from the context, and reports whether validation passed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IxmeRa.Core;
using IxmeRa.UI.Windows.Controls;
using IxmeRa.UI.Windows.Layouts;
using IxmeRa.UI.Windows.XML.Elements;
using Elegant.Ui;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.UI;
using IxmeRa.Stdlib.Debugging;
using IxmeRa.UI.Windows.Properties;

namespace IxmeRa.UI.Windows.Elements
	{
	public class ValidationElement : MessageElement
		{
		/// <summary>
		/// The ParameterAttribute numbers follow each field's position in the first constructor,
		/// after the definition.
		/// </summary>
		[Stdlib.CodeGenerator.ParameterAttribute(2)]
		protected Expression _condition;

		[Stdlib.CodeGenerator.ParameterAttribute(1)]
		protected Expression _context;

		public ValidationElement(ValidationDefinition definition, Expression context, Expression condition) : base(definition)
			{
			_context = context;
			_condition = condition;
			}

		public ValidationElement(LayoutElement elements, ValidationDefinition definition)
			: base(elements, definition)
			{ }

		public ValidationDefinition Definition { get { return (ValidationDefinition)_definition; } }

		protected internal override void ResolveBindings(Expression expression)
			{
			base.ResolveBindings(expression);
			_context = expression;
			// A null or empty Condition leaves _condition null, so the element stays visible and
			// Validate always returns true.
			_condition = String.IsNullOrEmpty(Definition.Condition) ? null : expression.Parse(Definition.Condition, (System.Type)null);
			}

		protected internal override void CreateControls()
			{
			// Warning and error use built-in 16x16 icons. Any other severity uses the definition's
			// named image at 32x32, or no image if none is named.
			switch (Definition.Severity)
				{
				case ValidationState.warning:
					Add(_image = new ImageControl(new Icon(Properties.Resources.Warning, new Size(16, 16))), true);
					break;

				case ValidationState.error:
					Add(_image = new ImageControl(new Icon(Properties.Resources.Error, new Size(16, 16))), true);
					break;

				default:
					if (!String.IsNullOrEmpty(Definition.Image))
						Add(_image = new ImageControl(new Icon((Icon)Stdlib.UI.Resources.FindResource(Definition.Image), new Size(32, 32))), true);
					break;
				}

			Add(_message = new LabelControl { Text = StringHelpers.SubstituteEscapeSequences(Definition.Message.ToString()) }, true);

			switch (Definition.Severity)
				{
				case ValidationState.warning:
				case ValidationState.error:
					_message.UseVisualThemeForBackground = false;
					_message.BackColor = Definition.Severity == ValidationState.error ? Color.MistyRose : Color.LightGoldenrodYellow;
					break;
				}

			base.CreateControls();
			// An element with a condition starts hidden until Validate finds the condition false.
			Visible = _condition == null;
			}

		/// <summary>
		/// Relies on the ValidationState ordering: any severity not less than warning flashes.
		/// </summary>
		protected override bool FlashBackground { get { return Definition.Severity >= ValidationState.warning; } }

		protected internal override void OnCreatedControls()
			{
			if (_condition != null)
				{
				_condition.Changed += OnConditionOnChanged;
				if (Definition.Immediate)
					Validate();
				}
			}

		/// <summary>
		/// A non-immediate validation hides on every change, so an outdated message disappears
		/// until Validate runs again.
		/// </summary>
		private void OnConditionOnChanged(object sender, EventArgs e)
			{
			if (Definition.Immediate)
				Validate();
			else
				Visible = false;
			}

		public override bool Validate()
			{
			if (_condition != null)
				{
				// A null value counts as passing. For example, null gives v false, so the element
				// hides and Validate returns true; false gives v true, so the element shows and
				// Validate returns false.
				var v = _condition.Value != null && !(bool)_condition.Value;

				Visible = v;
				if (v)
					{
					// The text is substituted again on each failure, so it reflects the context's
					// current values.
					_message.Text = _context.Substitute(StringHelpers.SubstituteEscapeSequences(Definition.Message.ToString()));
					// Only errors call Activate; other severities just flash.
					if (Definition.Severity == ValidationState.error)
						Activate();
					Flash();
					}
				return !v;
				}
			return true;
			}
		}
	}
