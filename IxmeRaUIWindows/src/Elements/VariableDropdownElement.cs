/*
 * A form element that picks one variable from a combo box, or a Variables set when an
 * allow-replicates expression is present. An options control can sit beside it for changing
 * measurement scale and running extra menu items. ResolveBindings turns the definition's binding
 * strings into expressions. CreateControls builds the label, combo box and options control, and
 * binds every non-null expression to a handler that writes its value into a control. User edits
 * flow back through SelectionChanged and Validating into StoreVariableToBinding. Measure and
 * Arrange lay out the label and combo box, and place the options control to the right.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IxmeRa.Core;
using IxmeRa.UI.Windows.Controls;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows.XML.Elements;
using IxmeRa.UI.Windows.Layouts;
using IxmeRa.Stdlib.Debugging;
using IxmeRa.Stdlib.UI;

namespace IxmeRa.UI.Windows.Elements
	{
	public class VariableDropdownElement : Element
		{
		/// <summary>
		/// The ParameterAttribute numbers match each field's position in the first constructor,
		/// where the definition comes first.
		/// </summary>
		[Stdlib.CodeGenerator.ParameterAttribute(1)]
		protected Expression _visibleExpression;
		[Stdlib.CodeGenerator.ParameterAttribute(2)]
		protected Expression _enabledExpression;

		[Stdlib.CodeGenerator.ParameterAttribute(3)]
		protected Expression _variablesExpression;
		[Stdlib.CodeGenerator.ParameterAttribute(4)]
		protected Expression _validTypesExpression;
		[Stdlib.CodeGenerator.ParameterAttribute(5)]
		protected Expression _variablesListExpression;

		/// <summary>
		/// Null when the definition has no additional menu items (see
		/// VariableMenuItem.ResolveBindings).
		/// </summary>
		[Stdlib.CodeGenerator.ParameterAttribute(6)]
		protected VariableMenuItem[] _menuItems;

		[Stdlib.CodeGenerator.ParameterAttribute(7)]
		protected Expression _allowReplicatesExpression;
		[Stdlib.CodeGenerator.ParameterAttribute(8)]
		protected Expression _allowTransformExpression;

		internal VariableComboBox _variableDropdown;
		internal VariableSelectorOptionsControl _variableSelectorOptions;
		/// <summary>
		/// A gap in 96-DPI pixels between the layout's right margin and the options control;
		/// Arrange scales it.
		/// </summary>
		public const int optionsDropdownGap = 1;

		/// <summary>
		/// Takes ready-built expressions. The other constructor leaves every expression null until
		/// ResolveBindings runs.
		/// </summary>
		public VariableDropdownElement(VariableDropdownDefinition definition, Expression visible, Expression enabled, Expression value, Expression types, Expression list,
			VariableMenuItem[] menuItems, Expression allowReplicates, Expression allowTransform) : base(definition)
			{
			_visibleExpression = visible;
			_enabledExpression = enabled;
			_variablesExpression = value;
			_validTypesExpression = types;
			_variablesListExpression = list;
			_menuItems = menuItems;
			_allowReplicatesExpression = allowReplicates;
			_allowTransformExpression = allowTransform;
			}

		public VariableDropdownElement(Layouts.LayoutElement elements, VariableDropdownDefinition definition)
			: base(elements, definition)
			{ }

		public VariableDropdownDefinition Definition { get { return (VariableDropdownDefinition)_definition; } }

		protected internal override void ResolveBindings(Expression expression)
			{
			base.ResolveBindings(expression);
			// The types, replicates and transform expressions are replaced only when the
			// definition asks for them; otherwise their existing values stay.
			if (Definition.AllowChangeType)
				_validTypesExpression = expression.ParseOrNull(Definition.ValidTypes);
			if (Definition.AllowReplicates != null)
				_allowReplicatesExpression = expression.ParseOrNull(Definition.AllowReplicates);
			if (Definition.AllowTranform != null)
				_allowTransformExpression = expression.ParseOrNull(Definition.AllowTranform);

			// These are always parsed again. ParseOrNull yields null for an absent binding, and
			// CreateControls then skips that binding.
			_variablesListExpression = expression.ParseOrNull(Definition.VariablesListBinding);
			_variablesExpression = expression.ParseOrNull(Definition.ValueBinding);
			_visibleExpression = expression.ParseOrNull(Definition.VisibleBinding);
			_enabledExpression = expression.ParseOrNull(Definition.EnabledBinding);
			_menuItems = VariableMenuItem.ResolveBindings(expression, Definition.AdditionalMenuItems);
			}

		protected internal override void CreateControls()
			{
			CreateLabel(Definition, null);
			Add(_variableDropdown = 
				new VariableComboBox { Name = Definition.Id, AllowNone = Definition.AllowNone, Margin = new Padding(0), TabIndex = iTabIndex++, TabStop = true }, 
				true);

			SetScreenTip(Definition, _variableDropdown);

			// Each handler passed to Bind takes the typed value and writes it into the combo box
			// or the element.
			if (_allowReplicatesExpression != null)
				Bind<bool>(_allowReplicatesExpression, GetAllowReplicatesExpression);

			if (_allowTransformExpression != null)
				Bind<bool>(_allowTransformExpression, GetAllowTransformExpression);

			// The options control is created when type changing is allowed or extra menu items
			// exist. It gets the menu items built from _menuItems, which may be null.
			if (Definition.AllowChangeType || Definition.AdditionalMenuItems != null)
				{
				Add(_variableSelectorOptions = 
					new VariableSelectorOptionsControl(_variableDropdown, VariableMenuItem.CreateControls(_menuItems)), false);
				_variableSelectorOptions.ScaleChanged += OnVariableScaleChanged;

				// Bound only inside this block because GetValidTypesBinding writes to
				// _variableSelectorOptions, which exists only here.
				if (_validTypesExpression != null)
					Bind<AllowedMeasurementScales>(_validTypesExpression, GetValidTypesBinding);
				}

			if (_variablesListExpression != null)
				Bind<IEnumerable<Variable>>(_variablesListExpression, GetVariablesListBinding);

			if (_variablesExpression != null)
				{
				// The presence of an allow-replicates expression decides the value's shape: a
				// Variables collection or a single Variable. StoreVariableToBinding makes the same
				// choice when writing back.
				if (_allowReplicatesExpression != null)
					Bind<Variables>(_variablesExpression, GetValueBinding);
				else
					Bind<Variable>(_variablesExpression, GetValueBinding);
				// A selection change stores at once and ignores the result. Validating stores
				// again and cancels the focus change if the store fails.
				_variableDropdown.SelectionChanged += SetValueBinding;
				_variableDropdown.Validating += CommitValueBinding;
				}

			if (_visibleExpression != null)
				Bind<bool>(_visibleExpression, GetVisibleBinding);
			if (_enabledExpression != null)
				Bind<bool>(_enabledExpression, GetEnabledBinding);
			}

		public override void Dispose()
			{
			base.Dispose();
			// The options control is disposed here explicitly and the field cleared, so a second
			// Dispose skips it.
			if (_variableSelectorOptions != null)
				{
				_variableSelectorOptions.Dispose();
				_variableSelectorOptions = null;
				}
			}
		private void GetVariablesListBinding(IEnumerable<Variable> value)
			{
			// The raw list goes through the root container together with Definition.Group before
			// it becomes the combo box's choices.
			_variableDropdown.SelectionList = RootContainer.GetVariablesListBinding(_variablesListExpression, value, Definition.Group);
			}

		private void GetEnabledBinding(bool value)
			{
			_variableDropdown.Enabled = value;
			}

		private void GetAllowReplicatesExpression(bool value)
			{
			_variableDropdown.AllowReplicates = value;
			}

		private void GetAllowTransformExpression(bool value)
			{
			_variableDropdown.AllowTransform = value;
			}

		private void GetVisibleBinding(bool value)
			{
			Visible = value;
			}

		private void GetValidTypesBinding(AllowedMeasurementScales allowedScales)
			{
			_variableSelectorOptions.AllowedScales = allowedScales;
			}

		/// <summary>
		/// A scale change from the options control clears any exception the root container shows
		/// for this element.
		/// </summary>
		private void OnVariableScaleChanged(Variable var)
			{
			RootContainer.ClearExceptionOn(this);
			}

		void CommitValueBinding(object sender, CancelEventArgs e)
			{
			e.Cancel = !StoreVariableToBinding();
			}

		void SetValueBinding(object sender, EventArgs e)
			{
			StoreVariableToBinding();
			}

		void GetValueBinding(Variable value)
			{
			_variableDropdown.Variable = value;
			}

		void GetValueBinding(Variables value)
			{
			_variableDropdown.Variables = value;
			}

		/// <summary>
		/// Hidden selectors never write back: when the element or a parent is hidden, the skipped
		/// selection is only noted and the result comes from HandleExceptions. If the write fails,
		/// the expression, the selected names and the exception are noted and the exception is
		/// rethrown so HandleExceptions sees it.
		/// </summary>
		private bool StoreVariableToBinding()
			{
			return HandleExceptions(() =>
			                        	{
			                        	if (!IsVisibleConsideringParentVisibility)
			                        		{
			                        		Exceptions.Note(String.Format("Variable selector '{0}' is hidden, selection [{1}] not stored",
			                        		                              _variablesExpression, _variableDropdown.Variables?.Names));
											return;
			                        		}
			                        	try
			                        		{
			                        		if (_allowReplicatesExpression == null)
			                        			_variablesExpression.Value = _variableDropdown.Variable;
			                        		else
			                        			_variablesExpression.Value = _variableDropdown.Variables;
			                        		}
			                        	catch (Exception ex)
			                        		{
			                        		Exceptions.Note(String.Format("Variable selector '{0}' failed to store selection [{1}]: {2} {3}",
			                        		                              _variablesExpression, _variableDropdown.Variables?.Names, ex.GetType().Name,
			                        		                              ex.Message));
											throw;
			                        		}
			                        	}, true);
			}

		protected internal override Size Measure(LayoutArgs layout, bool resized)
			{
			// The non-short-circuit | means the element remeasures when either flag is set. The
			// combo box fills the available width beside its label.
			if (_requiresMeasure | resized)
				_measuredSize = layout.MeasureWithLabel(_labelControl, _variableDropdown, -1, LayoutArgs.SizeSpecification.Fill);

			return base.Measure(layout, resized);
			}

		protected internal override bool Arrange(LayoutArgs layout)
			{
			// The options control sits just past the right margin by the scaled gap. With a label
			// it also drops by a scaled 21 pixels (21 at 96 DPI), so it lines up with the combo
			// box rather than the label row.
			if (base.Arrange(layout))
				{
				if (_variableSelectorOptions != null)
					_variableSelectorOptions.Location = new Point(layout.RightMargin + Stdlib.UI.UI.ScaleFrom96DPI(optionsDropdownGap),
						layout.Bounds.Y + (_labelControl != null ? Stdlib.UI.UI.ScaleFrom96DPI(21) : 0));
				layout.ArrangeWithLabel(_labelControl, _variableDropdown, 0, 0);

				return true;
				}
			return false;
			}

		/// <summary>
		/// One extra entry for the options control's menu. It either works through a Get/Set method
		/// pair with a fixed enum value, or toggles a bound value expression.
		/// </summary>
		[EnableTypeLookup]
		public class VariableMenuItem
			{
			[Stdlib.CodeGenerator.ParameterAttribute(0)]
			public readonly VariableMenuOptionDefinition Definition;
			[Stdlib.CodeGenerator.ParameterAttribute(1)]
			protected MethodExpression _getExpression;
			[Stdlib.CodeGenerator.ParameterAttribute(2)]
			protected MethodExpression _setExpression;
			[Stdlib.CodeGenerator.ParameterAttribute(3)]
			protected object _value;
			[Stdlib.CodeGenerator.ParameterAttribute(4)]
			protected Expression _visibleExpression;
			[Stdlib.CodeGenerator.ParameterAttribute(5)]
			protected Expression _valueExpression;

			public VariableMenuItem(VariableMenuOptionDefinition definition, MethodExpression get, MethodExpression set, object value,
				Expression visibleExpression, Expression valueExpression)
				{
				Definition = definition;
				_getExpression = get;
				_setExpression = set;
				_value = value;
				_visibleExpression = visibleExpression;
				_valueExpression = valueExpression;
				}

			/// <summary>
			/// Returns null when the definition or its Items is null; otherwise it returns one item
			/// per definition entry, in the same order.
			/// </summary>
			public static VariableMenuItem[] ResolveBindings(Expression expression, VariableMenuOptionsDefinition definition)
				{
				if (definition != null && definition.Items != null)
					{
					int length = definition.Items.Length;
					var items = new VariableMenuItem[length];
					for (int i = 0; i < length; i++)
						{
						// If Get parses, Value is read as a member of the getter's return type via
						// Reflection.GetEnumValue, and no value expression is kept. If Get does
						// not parse, Value is parsed as an expression instead and _value stays
						// null.
						var getExpression = expression.ParseMethodOrNull(definition.Items[i].Get);
						items[i] = new VariableMenuItem(definition.Items[i], getExpression, expression.ParseMethodOrNull(definition.Items[i].Set),
						                                getExpression == null ? null : Reflection.GetEnumValue(getExpression.Method.ReturnType, definition.Items[i].Value),
						                                expression.ParseOrNull(definition.Items[i].VisibleBinding), getExpression == null ? expression.ParseOrNull(definition.Items[i].Value) : null);
						}
					return items;
					}
				return null;
				}

			public static VariableSelectorOptionsControl.MenuItem[] CreateControls(VariableMenuItem[] items)
				{
				if(items != null)
					{
					var controlItems = new VariableSelectorOptionsControl.MenuItem[items.Length];

					// lambdas don't capture the loop var properly so use a local var
					for(int i=0;i<items.Length;i++)
						{
						var value = items[i]._value;
						var valueExpression = items[i]._valueExpression;
						var getMethod = items[i]._getExpression;
						var setMethod = items[i]._setExpression;
						var visible = items[i]._visibleExpression;

						// GetChecked compares the enum value with the getter's result for the
						// variable, or reads the value expression as true/false. Visible defaults
						// to true when no visible binding exists.
						controlItems[i] = new VariableSelectorOptionsControl.MenuItem
							{
							Label = items[i].Definition.Label,
							GetChecked = variable => 
								valueExpression == null ? value.Equals(getMethod.Invoke(variable)) : valueExpression.ValueIsTrue(),
							Click = variable =>
								  {
								  if (valueExpression != null)
									  {
									  // A reference-typed expression toggles between null and a
									  // new instance of its type; any other type flips as a
									  // boolean, e.g. true becomes false.
									  if (valueExpression.Type.IsClass)
										  valueExpression.Value = valueExpression.ValueIsTrue() ? null : Reflection.CreateInstance(valueExpression.Type);
									  else
										  valueExpression.Value = !valueExpression.ValueIsTrue();
									  }
								  else
										setMethod.Invoke(variable, value);
								  },
							Visible = () => visible == null || visible.ValueIsTrue()
							};
						}
					return controlItems;
					}

				// A null item array yields null rather than an empty array.
				return null;
				}
			}
		}
	}
