/*
 * Provides an editor for a numeric interval made of two up-down boxes separated by a "to" label,
 * with each box bound to a shared Interval value. When a values list is bound, it is stored sorted
 * and unique, and the up/down buttons step through it instead of a fixed increment. Stepping past
 * either end of that list empties a box, and an empty box reads as NaN. Edits to either box write
 * back a new Interval. If the lower box ends up above the upper one, the upper box is raised to
 * match first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.CodeGenerator;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Debugging;
using IxmeRa.Stdlib.GDI;
using IxmeRa.Stdlib.Maths;
using IxmeRa.Stdlib.UI;
using IxmeRa.UI.Windows.Controls;
using IxmeRa.UI.Windows.Layouts;
using IxmeRa.UI.Windows.XML.Elements;

namespace IxmeRa.UI.Windows.Elements
{
	/// <summary>
	/// Edit an interval between two numeric values
	/// </summary>
	public class EditNumericRangeElement : Element
	{
		/// <summary>
		/// Takes the bound expressions directly, in the same order as the Parameter numbers on the
		/// fields.
		/// </summary>
		public EditNumericRangeElement(EditNumericRangeDefinition definition, Expression visible, Expression enabled, Expression value, Expression format, Expression values)
			: base(definition)
		{
			_visibleExpression = visible;
			_enabledExpression = enabled;
			_valueExpression = value;
			_formatExpression = format;
			_valuesExpression = values;
		}

		public EditNumericRangeElement(LayoutElement elements, EditNumericRangeDefinition definition)
			: base(elements, definition)
		{
		}

		public EditNumericRangeDefinition Definition
		{
			get { return (EditNumericRangeDefinition)_definition; }
		}

		protected internal override void ResolveBindings(Expression expression)
		{
			base.ResolveBindings(expression);
			// Any binding the definition leaves unset stays null, and CreateControls then skips
			// wiring it.
			_valueExpression		= expression.ParseOrNull(Definition.ValueBinding);
			_visibleExpression		= expression.ParseOrNull(Definition.VisibleBinding);
			_enabledExpression		= expression.ParseOrNull(Definition.EnabledBinding);
			_formatExpression		= expression.ParseOrNull(Definition.FormatBinding);
			_valuesExpression		= expression.ParseOrNull(Definition.ValuesBinding);
		}

		protected internal override void CreateControls()
		{
			base.CreateLabel(Definition, null);

			_to			= new LabelControl { AutoSize = true, UseVisualThemeForBackground = true, Text = " to ", TextAlignment=ContentAlignment.MiddleLeft};
			Add(_to, true);

			// Both boxes share GetNextValue, which tells them apart by the control passed in.
			_minimum	= new CustomNumericUpDown { TabIndex = iTabIndex++, TabStop = true, GetNextValue = GetNextValue };
			Add(_minimum, true);

			_maximum	= new CustomNumericUpDown { TabIndex = iTabIndex++, TabStop = true, GetNextValue = GetNextValue };
			Add(_maximum, true);

			SetScreenTip(Definition, _minimum);
			SetScreenTip(Definition, _maximum);

			if(_valueExpression != null)
			{
				// Model changes push into the boxes through GetValueBinding, and user edits go
				// back through SetValueBinding on either box's ValueChanged.
				Bind<Interval>(_valueExpression, GetValueBinding);
				_minimum.ValueChanged += SetValueBinding;
				_maximum.ValueChanged += SetValueBinding;
			}
			if(_formatExpression != null)
			{
				Bind<Format>(_formatExpression, delegate(Format value)
				{
					// This only sets the starting precision, because
					// CustomNumericUpDown.OnValueChanged recomputes DecimalPlaces from each new
					// non-empty value.
					_minimum.DecimalPlaces = _maximum.DecimalPlaces = value.DetermineDPs();
				});
			}
			if(_valuesExpression != null)
			{
				Bind<IEnumerable<double>>(_valuesExpression, OnValuesChanged);
			}
			if(_visibleExpression != null)
			{
				Bind<bool>(_visibleExpression, delegate(bool value) { Visible = value; });
			}
			if(_enabledExpression != null)
			{
				Bind<bool>(_enabledExpression, delegate(bool value) { _minimum.Enabled = _maximum.Enabled = value; });
			}
		}
		private void SetValueBinding(object sender, EventArgs e)
		{
			// Comparisons with NaN are false, so an empty box never triggers this clamp. For
			// example, lower 7 and upper 3 makes the upper box 7 before the interval 7–7 is
			// written.
			if(_minimum.Value > _maximum.Value)
			{
				_maximum.Value = _minimum.Value;
			}
			HandleExceptions(delegate { _valueExpression.Value = new Interval(_minimum.Value, _maximum.Value); }, true);
		}

		private void GetValueBinding(Interval value)
		{
			SetValue(value.Lower, _minimum);
			SetValue(value.Upper, _maximum);
		}
		private void SetValue(double value, CustomNumericUpDown customNumericUpDown)
		{
			customNumericUpDown.Value = value;
		}
		private void OnValuesChanged(IEnumerable<double> values)
		{
			if(values != null)
			{
				// Duplicates are removed and the array is sorted because GetNextValue locates the
				// current value with Array.BinarySearch.
				_values = values.UniqueArray();
				Array.Sort(_values);
			}
			else
			{
				_values = null;
			}
		}
		/// <summary>
		/// Move the value pointer up or down a notch to the next value in the sorted _values array
		/// </summary>
		private double GetNextValue(CustomNumericUpDown ctrl, double d, int direction)
		{
			if(_values != null)
			{
				int index;
				// An empty lower box steps up to the first value, and an empty upper box steps
				// down to the last. The other directions give -1, which falls through to the "go
				// empty" branch.
				if(double.IsNaN(d))
				{
					if(ctrl == _minimum)
					{
						index = direction < 0 ? -1 : 0;
					}
					else
					{
						index = direction < 0 ? _values.Length - 1 : -1;
					}
				}
				else
				{
					index = Array.BinarySearch(_values, d);
					if(index < 0)
					{
						// A miss gives the complement of the insertion point. With values [1,2,5]
						// and d = 3, that point is 2, so up gives 5 and down gives index 1, which
						// is 2.
						index = ~index;
						if(direction < 0)
						{
							--index;
						}
					}
					else
					{
						// An exact hit just moves one slot. With d = 2 in [1,2,5], up gives 5 and
						// down gives 1.
						index += direction;
					}
				}
				if(index >= 0 && index < _values.Length)
				{
					// A step that would make the upper bound not exceed the lower one, or the
					// lower bound not stay below the upper one, is refused, and the box keeps d.
					if((ctrl == _maximum && _values[index] <= _minimum.Value) || (ctrl == _minimum && _values[index] >= _maximum.Value))
					{
						return d;
					}
					return _values[index];
				}
				if((ctrl == _minimum && direction < 0) || (ctrl == _maximum && direction > 0))
				{
					// dealing with a button increase or decrease past either end of the control: go empty
					return double.NaN;
				}
			}
			// With no values list, or when the lower box steps up past the last value or the upper
			// box steps down past the first, the value stays unchanged.
			return d;
		}

		protected internal override Size Measure(LayoutArgs layout, bool resized)
		{
			if(_requiresMeasure | resized)
			{
				int width = Definition.Width <= 0 ? _width : Definition.Width;
				_measuredSize = layout.MeasureWithLabel(_labelControl, LayoutArgs.LabelPositions.Inline, _minimum, width, LayoutArgs.SizeSpecification.Fill);
				// The width adds the "to" label, a 4px gap and the second box to the first box's
				// measured width.
				_measuredSize.Width += (_to.PreferredSize.Width + 4 + width).ScaleFrom96DPI();
			}
			return base.Measure(layout, resized);
		}

		protected internal override bool Arrange(LayoutArgs layout)
		{
			if(base.Arrange(layout))
			{
				layout.ArrangeWithLabel(_labelControl, LayoutArgs.LabelPositions.Inline);
				_minimum.Location = layout.Bounds.TopLeft();
				// 92 is the 90px box width plus a 2px gap. The label sits 2px lower so its text
				// lines up with the boxes.
				layout.Bounds.X += 92.ScaleFrom96DPI();
				int toWidth = _to.PreferredSize.Width;
				_to.Bounds = new Rectangle(layout.Bounds.TopLeft().OffsetBy(0, 2), new Size(toWidth, 17));
				layout.Bounds.X += (2 + toWidth).ScaleFrom96DPI();
				_maximum.Location = layout.Bounds.TopLeft();
				return true;
			}
			return false;
		}

		#region NumericUpDown - uses Elegant numeric UD
		/// <summary>
		/// A numeric up-down control that supports intervals of sorted values and the 'empty' value
		/// </summary>
		public class CustomNumericUpDown : Elegant.Ui.NumericUpDown
		{
			public delegate double GetNextValueHandler(double d, int direction);

			public Func<CustomNumericUpDown, double, int, double> GetNextValue;

			private bool _settingValue;

			private bool _clearingText;

			public CustomNumericUpDown()
			{
				// A zero increment and an unbounded range leave all stepping to GetNextValue.
				Increment = 0M;
				Minimum = decimal.MinValue;
				Maximum = decimal.MaxValue;
				TextAlign	= HorizontalAlignment.Right;
				Size = new Size(_width.ScaleTo96DPI(), _height.ScaleTo96DPI());
			}

			public override void UpButton()
			{
				base.UpButton();
				if(GetNextValue != null)
				{
					// The owner's callback chooses the next value. A NaN result empties the box.
					Value = GetNextValue(this, Value, +1);
				}
			}

			public override void DownButton()
			{
				base.DownButton();
				if(GetNextValue != null)
				{
					Value = GetNextValue(this, Value, -1);
				}
			}

			/// <summary>
			/// Get or set the value, including Double.NaN for the 'empty' value
			/// </summary>
			public new double Value
			{
				get
				{
					// Blank text, after trimming, is treated as the empty value regardless of the
					// underlying decimal.
					return string.IsNullOrEmpty(base.Text.Trim()) ? double.NaN : (double)base.Value;
				}
				set
				{
					// This skips the work when the new value equals the current one and both have
					// the same emptiness.
					if(double.IsNaN(Value) != double.IsNaN(value) || value != Value)
					{
						// Guards against re-entry if a ValueChanged handler sets this same box
						// again while an assignment is in progress.
						if(!_settingValue)
						{
							try
							{
								_settingValue = true;
								if(double.IsNaN(value))
								{
									base.Text = "";
								}
								else
								{
									// hacky hack to clear anything previously inside the text box
									_clearingText = true;
									try
									{
										// Assigning a different value first forces the base
										// control to rewrite its text, so the real value below
										// replaces whatever was typed. _clearingText hides this
										// intermediate change from ValueChanged listeners.
										base.Value = (decimal)value - 1;
									}
									finally
									{
										_clearingText = false;
									}
									base.Value = (decimal)value;
									// Puts the caret at the end of the new text.
									TextEditor.Select(Text.Length, 0);
								}
							}
							finally
							{
								_settingValue = false;
							}
						}
					}
				}
			}

			protected override void OnValueChanged(EventArgs e)
			{
				if(_clearingText)
				{
					return;
				}
				base.OnValueChanged(e);
				if(!double.IsNaN(Value))
				{
					// The precision follows the value, so 2.25 shows two decimals.
					DecimalPlaces = Value.DetermineDPs();
				}
			}
		}
		#endregion

		private const int _height = 21;
		private const int _width = 90;
		private const int _gapY = 2;
		private const int _gapX = 8;

		internal CustomNumericUpDown			_minimum,
												_maximum;
		internal LabelControl					_to;

		[Parameter(1)]
		protected Expression _visibleExpression;

		[Parameter(2)]
		protected Expression _enabledExpression;

		[Parameter(3)]
		protected Expression _valueExpression;

		[Parameter(4)]
		protected Expression _formatExpression;

		[Parameter(5)]
		protected Expression _valuesExpression;

		/// <summary>
		/// Sorted, de-duplicated step values, or null when stepping is not restricted to a list.
		/// </summary>
		private double[]						_values;
		public const int optionsDropdownGap = 1;
	}
}
