/*
 * A multi-select list counterpart of VariableDropdownElement: a VariableList with optional
 * checkboxes whose selection is bound as a Variables collection. Its options control reuses
 * VariableDropdownElement.VariableMenuItem. ResolveBindings parses the definition's bindings.
 * CreateControls builds the list and binds each present expression. SelectionChanged and
 * Validating write the selection back through StoreVariablesToBinding. Measure uses a default list
 * height when none is set, and ProportionalHeight lets the definition's height act as a
 * proportional share.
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
	public class VariablesListElement : Element
		{
		[Stdlib.CodeGenerator.ParameterAttribute(1)]
		protected Expression _visibleExpression;
		[Stdlib.CodeGenerator.ParameterAttribute(2)]
		protected Expression _enabledExpression;

		[Stdlib.CodeGenerator.ParameterAttribute(3)]
		protected Expression _variableExpression;
		[Stdlib.CodeGenerator.ParameterAttribute(4)]
		protected Expression _validTypesExpression;
		[Stdlib.CodeGenerator.ParameterAttribute(5)]
		protected Expression _variablesListExpression;

		/// <summary>
		/// Null when the definition has no additional menu items.
		/// </summary>
		[Stdlib.CodeGenerator.ParameterAttribute(6)]
		protected VariableDropdownElement.VariableMenuItem[] _menuItems;
		
		internal VariableList _variableList;
		internal VariableSelectorOptionsControl _variableSelectorOptions;
		public const int optionsDropdownGap = 1;

		public VariablesListElement(VariablesListDefinition definition, Expression visible, Expression enabled, Expression value, Expression types, Expression list,
			VariableDropdownElement.VariableMenuItem[] menuItems) : base(definition)
			{
			_visibleExpression = visible;
			_enabledExpression = enabled;
			_variableExpression = value;
			_validTypesExpression = types;
			_variablesListExpression = list;
			_menuItems = menuItems;
			}

		public VariablesListDefinition Definition { get { return (VariablesListDefinition) _definition; } }

		public VariablesListElement(Layouts.LayoutElement elements, VariablesListDefinition definition)
			: base(elements, definition)
			{ }

		protected internal override void ResolveBindings(Expression expression)
			{
			base.ResolveBindings(expression);
			// Only the types expression depends on a definition flag; the other four are always
			// parsed again, and a missing binding gives null.
			if (Definition.AllowChangeType)
				_validTypesExpression = expression.ParseOrNull(Definition.ValidTypes);
			_variablesListExpression = expression.ParseOrNull(Definition.VariablesListBinding);
			_variableExpression = expression.ParseOrNull(Definition.ValueBinding);
			_visibleExpression = expression.ParseOrNull(Definition.VisibleBinding);
			_enabledExpression = expression.ParseOrNull(Definition.EnabledBinding);
			_menuItems = VariableDropdownElement.VariableMenuItem.ResolveBindings(expression, Definition.AdditionalMenuItems);
			}

		protected internal override void CreateControls()
			{
			CreateLabel(Definition, null);
			Add(_variableList = new VariableList
				{
				Name = Definition.Id,
				Margin = new Padding(1, 0, 1, 1),
				TabIndex = iTabIndex++,
				TabStop = true,
				ShowCheckBoxes = Definition.ShowCheckboxes,
				MultipleSelection = true,
				ShadeUnselectable = Definition.ShadeUnselectable,
				}, true);

			SetScreenTip(Definition, _variableList);

			// Unlike the dropdown, extra menu items alone do not create the options control;
			// AllowChangeType is required.
			if (Definition.AllowChangeType)
				{
				Add(_variableSelectorOptions = 
					new VariableSelectorOptionsControl(_variableList, VariableDropdownElement.VariableMenuItem.CreateControls(_menuItems)), false);
				_variableSelectorOptions.ScaleChanged += OnVariableScaleChanged;

				if (_validTypesExpression != null)
					Bind<AllowedMeasurementScales>(_validTypesExpression, GetValidTypesBinding);
				}

			if (_variablesListExpression != null)
				Bind<IEnumerable<Variable>>(_variablesListExpression, GetVariablesListBinding);

			if (_variableExpression != null)
				{
				// Always bound as Variables, matching the list's MultipleSelection. A selection
				// change stores at once, and Validating cancels the focus change if storing fails.
				Bind<Variables>(_variableExpression, GetValueBinding);
				_variableList.SelectionChanged += SetValueBinding;
				_variableList.Validating += CommitValueBinding;
				}

			if (_visibleExpression != null)
				Bind<bool>(_visibleExpression, GetVisibleBinding);
			if (_enabledExpression != null)
				Bind<bool>(_enabledExpression, GetEnabledBinding);
			}

		private void GetEnabledBinding(bool value)
			{
			_variableList.Enabled = value;
			}

		private void GetVisibleBinding(bool value)
			{
			Visible = value;
			}

		void CommitValueBinding(object sender, CancelEventArgs e)
			{
			e.Cancel = !StoreVariablesToBinding();
			}

		void SetValueBinding(object sender, EventArgs e)
			{
			StoreVariablesToBinding();
			}

		void GetValueBinding(Variables value)
			{
			_variableList.Selection = value;
			}

		private void GetVariablesListBinding(IEnumerable<Variable> value)
			{
			_variableList.SelectionList = RootContainer.GetVariablesListBinding(_variablesListExpression, value, Definition.Group);
			}

		private void GetValidTypesBinding(AllowedMeasurementScales allowedScales)
			{
			// Called only when the options control exists, because the binding is made inside the
			// AllowChangeType block.
			_variableSelectorOptions.AllowedScales = allowedScales;
			}

		private void OnVariableScaleChanged(Variable var)
			{
			RootContainer.ClearExceptionOn(this);
			}
		
		/// <summary>
		/// A hidden list (itself or a parent) only notes the skipped selection and writes nothing.
		/// A failed write is noted with the selected names and rethrown into HandleExceptions.
		/// </summary>
		private bool StoreVariablesToBinding()
			{
			return HandleExceptions(() =>
			                        	{
			                        	if (!IsVisibleConsideringParentVisibility)
			                        		{
			                        		Exceptions.Note(String.Format("Variables selector '{0}' is hidden, selection [{1}] not stored",
			                        		                              _variableExpression, _variableList.Selection?.Names));
											return;
			                        		}

			                        	try
			                        		{
			                        		_variableExpression.Value = _variableList.Selection;
			                        		}
			                        	catch (Exception ex)
			                        		{
			                        		Exceptions.Note(String.Format("Variables selector '{0}' failed to store selection [{1}]: {2} {3}",
			                        		                              _variableExpression, _variableList.Selection?.Names, ex.GetType().Name,
			                        		                              ex.Message));
											throw;
			                        		}
			                        	}, true);
			}

		protected internal override Size Measure(LayoutArgs layout, bool resized)
			{
			// With no positive Definition.Height, 136 is used: Height 0 gives 136, Height 200
			// gives 200.
			if (_requiresMeasure | resized)
				{
				_measuredSize = layout.MeasureWithLabel(_labelControl, _variableList, -1, LayoutArgs.SizeSpecification.Fill,
					Definition.Height > 0 ? Definition.Height : 136);
				}

			return base.Measure(layout, resized);
			}

		protected internal override bool Arrange(LayoutArgs layout)
			{
			if (base.Arrange(layout))
				{
				// The same placement as the dropdown: the scaled gap past the right margin,
				// lowered by a scaled 21 when a label exists.
				if (_variableSelectorOptions != null)
					_variableSelectorOptions.Location = new Point(layout.RightMargin + Stdlib.UI.UI.ScaleFrom96DPI(optionsDropdownGap),
						layout.Bounds.Y + (_labelControl != null ? Stdlib.UI.UI.ScaleFrom96DPI(21) : 0));
				layout.ArrangeWithLabel(_labelControl, _variableList, 0, 0);

				return true;
				}
			return false;
			}

		public override int ProportionalHeight
			{
			get
				{
				// Under proportional scaling, Definition.Height is returned as the proportional
				// height; otherwise the base value applies.
				return Definition.HeightScale == HeightScale.proportional ? Definition.Height : base.ProportionalHeight;
				}
			}
		}
	}
