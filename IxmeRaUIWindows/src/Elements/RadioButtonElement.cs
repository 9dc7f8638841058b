/*
 * Layout element for one radio button bound to a value expression. The button is checked when the
 * bound value equals this element's Enum, or, for an array, contains it. When the user checks it,
 * Enum is written back, or a one-element array for array-typed expressions. Visible and enabled
 * bindings are optional. A counter stops writes that would echo back while the binding itself
 * updates the button.
 */
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.CodeGenerator;
using IxmeRa.Stdlib.UI;
using IxmeRa.UI.Windows.Controls;
using IxmeRa.UI.Windows.XML.Elements;
using System.Drawing;
using System.Windows.Forms;
using IxmeRa.Stdlib.Collections;
namespace IxmeRa.UI.Windows.Elements
{
	
	public class RadioButtonElement : Element
	{
		[Parameter(1)]
		protected Expression _visibleExpression;
		
		[Parameter(2)]
		protected Expression _enabledExpression;
		
		[Parameter(3)]
		protected Expression _valueExpression;
		RadioButtonControl _radio;
		[Parameter(4)]
		object Enum;
		/// <summary>
		/// Above zero while GetValueBinding is setting Checked, so that OnCheckedChanged does not
		/// write the value back.
		/// </summary>
		int _ignoreCheckedChanged;
		
		
		
			public RadioButtonElement(RadioGroupDefinition.RadioButtonDefinition definition, Expression visible,
				Expression enabled, Expression value, object @enum)
			: base(definition)
		{
			_visibleExpression = visible;
			_enabledExpression = enabled;
			_valueExpression = value;
			Enum = @enum;
		}
		public RadioButtonElement(Layouts.LayoutElement elements, RadioGroupDefinition.RadioButtonDefinition definition)
			: base(elements, definition)
		{
		}
		public RadioGroupDefinition.RadioButtonDefinition Definition { get { return (RadioGroupDefinition.RadioButtonDefinition)_definition; } }
		protected internal override void ResolveBindings(Expression expression)
		{
			base.ResolveBindings(expression);
			if (!string.IsNullOrEmpty(Definition.Enum))
			{
				// The enum name is looked up on the expression's type, or on its element type for
				// arrays.
				Enum = Reflection.GetEnumValue<object>(Definition.Enum, expression.Type.IsArray ? expression.Type.GetElementType() : expression.Type, true);
			}
			// The radio button binds to the whole expression it is given, not to a sub-binding.
			_valueExpression = expression; 
			_visibleExpression = expression.ParseOrNull(Definition.VisibleBinding);
			_enabledExpression = expression.ParseOrNull(Definition.EnabledBinding);
		}
		protected internal override void CreateControls()
		{
			
			// Takes iTabIndex as its tab index and advances it, so later elements come after this
			// one.
			Add(_radio = new RadioButtonControl
			{
				Height = IxmeRa.Stdlib.UI.UI.ScaleFrom96DPI(17),
				Margin = new Padding(1, 0, 1, 1),
				Name = Definition.Id,
				Text = Definition.Label,
				TabIndex = iTabIndex++,
				TabStop = true
			}, true);
			SetScreenTip(Definition, _radio);
			this.Bind<object>(_valueExpression, GetValueBinding);
			
			_radio.CheckedChanged += OnCheckedChanged;
			if (_visibleExpression != null)
			{
				this.Bind<bool>(_visibleExpression, delegate(bool value)
				{
					// The layout is invalidated only when visibility really changes.
					if (_radio.Visible != value)
					{
						_radio.Visible = value;
						InvalidateLayout();
					}
				});
			}
			if (_enabledExpression != null)
				this.Bind(_enabledExpression, (bool value) => { _radio.Enabled = value; });
		}
		void GetValueBinding(object value)
		{
			// A null value leaves the checked state as it is.
			if (value != null)
			{
				try
				{
					_ignoreCheckedChanged++;
					if (value is System.Array)
					{
						// For arrays, the button is checked if any element equals Enum.
						_radio.Checked = IxmeRa.Stdlib.Collections.CollectionHelpers.AnyMatch(((System.Array)value).ChangeIteratorType<object>(), i => i.Equals(Enum));
					}
					else
					{
						_radio.Checked = value.Equals(Enum);
					}
				}
				finally
				{
					_ignoreCheckedChanged--;
				}
			}
		}
		void OnCheckedChanged(object sender, System.EventArgs e)
		{
			SetValueToEnum();
		}
		void SetValueToEnum()
		{
			// Only a button becoming checked writes a value; unchecking writes nothing, because
			// the newly checked button in the group writes its own.
			if (_ignoreCheckedChanged == 0 && _radio.Checked && _valueExpression != null && Enum != null)
				HandleExceptions(delegate
				{
					_valueExpression.Value = _valueExpression.Type.IsArray ? CreateEnumArray(Enum) : Enum;
				}, true);
		}
		System.Array CreateEnumArray(object enumValue)
		{
			// Builds a one-element array of the expression's element type that holds only this
			// enum value.
			var value = System.Array.CreateInstance(_valueExpression.Type.GetElementType(), 1);
			value.SetValue(enumValue, 0);
			return value;
		}
		
		
		protected internal override System.Drawing.Size Measure(LayoutArgs layout, bool resized)
		{
			// Measures again only when marked as needing it or after a resize.
			if (_requiresMeasure | resized)
			{
				_measuredSize = layout.Measure(_radio, -1, LayoutArgs.SizeSpecification.Measure, 0, 0);
			}
			return base.Measure(layout, resized);
		}
		protected internal override bool Arrange(LayoutArgs layout)
		{
			if (base.Arrange(layout))
			{
				layout.Arrange(_radio, 0, 0);
				return true;
			}
			return false;
		}
	}
	
}
