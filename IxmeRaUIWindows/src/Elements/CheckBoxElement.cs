/*
 * Shows a check box bound to a value expression, with optional visibility, enabled and action
 * bindings. After ResolveBindings parses the bindings, CreateControls builds the control, fills
 * its label from the value expression, and wires two-way updates: binding changes set Checked, and
 * user changes write back to the value. A class-typed value counts as checked when it is non-null,
 * so checking creates an instance and unchecking sets it to null. With the box on the right, the
 * label gets a trailing colon and the control is aligned to the element's right edge.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.UI;
using IxmeRa.Stdlib.Debugging;
using IxmeRa.UI.Windows.Controls;
using IxmeRa.UI.Windows.Layouts;
using IxmeRa.UI.Windows.XML.Elements;

namespace IxmeRa.UI.Windows.Elements
{
	public class CheckBoxElement : Element
	{
		public CheckBoxElement(CheckBoxDefinition definition, Expression visible, Expression enabled, MethodExpression click, Expression value)
			: base(definition)
		{
			_visibleExpression = visible;
			_enabledExpression = enabled;
			_checkedMethod = click;
			_valueExpression = value;
		}

		public CheckBoxElement(LayoutElement elements, CheckBoxDefinition definition)
			: base(elements, definition)
		{
		}

		public CheckBoxDefinition Definition { get { return (CheckBoxDefinition)_definition; } }

		[Stdlib.CodeGenerator.Parameter(1)]
		protected Expression _visibleExpression;
		[Stdlib.CodeGenerator.Parameter(2)]
		protected Expression _enabledExpression;
		[Stdlib.CodeGenerator.Parameter(3)]
		protected MethodExpression _checkedMethod;
		[Stdlib.CodeGenerator.Parameter(4)]
		protected Expression _valueExpression;
		internal CheckBoxControl _checkbox;

		protected internal override void ResolveBindings(Expression expression)
		{
			base.ResolveBindings(expression);
			_checkedMethod = expression.ParseMethodOrNull(Definition.Action);
			_valueExpression = expression.ParseOrNull(Definition.ValueBinding);
			_visibleExpression = expression.ParseOrNull(Definition.VisibleBinding);
			_enabledExpression = expression.ParseOrNull(Definition.EnabledBinding);
		}

		protected internal override void CreateControls()
		{
			var c = _checkbox = new CheckBoxControl()
			{
				AutoSize = false,
				Name = Definition.Id,
				Margin = new Padding(1, 0, 1, 0),
				TextAlign = Definition.checkboxRight ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft,
				CheckAlign = Definition.checkboxRight ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft,
				TabIndex = iTabIndex++,
				TabStop = true,
				MaximumSize = new Size(0, Stdlib.UI.UI.ScaleFrom96DPI(18))
			};

			Add(c, true);

			SetText(_checkbox, Definition.Label, _valueExpression);
			SetScreenTip(Definition, _checkbox);

			if (_valueExpression != null)
			{
				Bind<object>(_valueExpression, GetValueBinding);
				_checkbox.CheckedChanged += SetValueBinding;
			}

			if (_visibleExpression != null)
			{
				Bind<bool>(_visibleExpression, GetVisibleBinding);
			}

			if (_enabledExpression != null)
			{
				Bind<bool>(_enabledExpression, GetEnabledBinding);
			}
		}

		void SetText(System.Windows.Forms.Control c, string label, Expression value)
		{
			// The callback runs when substituted parts change; it recomputes the label and re-lays
			// out only when the text actually differs.
			SetText(c, value.Substitute(label, (a, b) =>
			{
				string newText = value.Substitute(label);
				if (c.Text != newText)
				{
					SetText(c, newText);
					InvalidateLayout();
				}
			}));
		}

		void SetText(System.Windows.Forms.Control c, string text)
		{
			c.Text = Definition.checkboxRight ? text + ":" : text;
		}

		void SetValueBinding(object sender, EventArgs e)
		{
			// Writes back only while _ignoreChange is zero; changes coming from the binding are
			// applied through Changing in GetValueBinding.
			if (_ignoreChange == 0)
			{
				HandleExceptions(() =>
					{
						// For class-typed values, checking runs the action with a null argument if
						// there is one, otherwise creates an instance; unchecking stores null.
						// Other types store the bool directly.
						if (_valueExpression.Type.IsClass)
						{
							if (_checkbox.Checked && _checkedMethod != null)
								_checkedMethod.Invoke(null);
							else if (_checkbox.Checked)
							{
								CreateClass(_valueExpression);
							}
							else
								_valueExpression.Value = null;
						}
						else
							_valueExpression.Value = _checkbox.Checked;
					}, true);
			}
		}

		/// <summary>
		/// Creates missing ancestors first, walking up Parent while its value is null: for a.b.c
		/// with a null, instances are created for a, then b, then c.
		/// </summary>
		static void CreateClass(Expression e)
		{
			if (e.Parent.Value == null)
				CreateClass(e.Parent);
			e.Value = Reflection.CreateInstance(e.Type);
		}

		void GetValueBinding(object value)
		{
			// A bool is shown as is; any other value shows checked when non-null, so null gives
			// false and any object gives true.
			Changing(() => _checkbox.Checked = value is bool ? (bool)value : value != null);
		}

		void GetEnabledBinding(bool value)
		{
			_checkbox.Enabled = value;
		}

		void GetVisibleBinding(bool value)
		{
			Visible = value;
		}

		protected internal override System.Drawing.Size Measure(LayoutArgs layout, bool resized)
		{
			if (_requiresMeasure | resized)
			{
				_measuredSize = layout.Measure(_checkbox, -1, LayoutArgs.SizeSpecification.Measure, Stdlib.UI.UI.ScaleFrom96DPI(3), 0);
			}
			return base.Measure(layout, resized);
		}

		protected internal override bool Arrange(LayoutArgs layout)
		{
			if (base.Arrange(layout))
			{
				// The 2-unit top offset centres the check box vertically. With the box on the right
				// the check box ends at the element's right side.
				layout.Arrange(_checkbox, 0, Stdlib.UI.UI.ScaleFrom96DPI(2));
				if (Definition.checkboxRight)
					_checkbox.Left = Bounds.Right - _checkbox.Width;
				return true;
			}
			return false;
		}
	}
}
