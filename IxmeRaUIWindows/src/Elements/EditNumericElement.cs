/*
 * Shows a numeric edit control bound to a value expression whose TypeConverter turns it into a
 * double or a DoubleOrPercent, with optional format, visibility and enabled bindings.
 * CreateControls sets the control's integer, negative and percent rules from the definition, then
 * adjusts them from the value's type. It picks one of two binding paths depending on whether the
 * converter reaches DoubleOrPercent. Text changes queue a commit, and on validation the control's
 * number is converted back to the value's type and written. Values from the binding are converted
 * the other way, with null shown as NaN or None.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.CodeGenerator;
using IxmeRa.Stdlib.Maths;
using IxmeRa.Stdlib.Testing;
using IxmeRa.UI.Windows.Controls;
using IxmeRa.UI.Windows.Layouts;
using IxmeRa.UI.Windows.XML;
using IxmeRa.UI.Windows.XML.Elements;

namespace IxmeRa.UI.Windows.Elements
{
    /// <summary>
    /// The Parameter numbers are not in source order but match the argument positions after the
    /// definition in the first constructor.
    /// </summary>
    public class EditNumericElement : EditElementBase
    {
        #region Fields
        [Parameter(3)]
        protected Expression _valueExpression;
        [Parameter(4)]
        protected Expression _formatExpression;
        [Parameter(1)]
        protected Expression _visibleExpression;
        [Parameter(2)]
        protected Expression _enabledExpression;
        internal EditNumericControl _editNumericControl;
        /// <summary>
        /// Converter for the value expression's type; CreateControls sets it only when a value
        /// binding exists, and every commit and value callback uses it.
        /// </summary>
        private TypeConverter _typeConverter;
        #endregion

        #region Public Constructors
        public EditNumericElement
            (EditNumericDefinition definition,
             Expression visible,
             Expression enabled,
             Expression value,
             Expression format
                )
            : base(definition)
        {
            _visibleExpression = visible;
            _enabledExpression = enabled;
            _valueExpression = value;
            _formatExpression = format;
        }

        /// <summary>
        /// Leaves the expressions unset until ResolveBindings fills them from the definition.
        /// </summary>
        public EditNumericElement(LayoutElement elements, EditNumericDefinition definition)
            : base(elements, (definition))
        {
        }
        #endregion

        #region Protected Properties
        protected override int DefaultWidth
        {
            get { return 80; }
        }
        #endregion

        #region Public Properties
        public EditNumericDefinition Definition { get { return (EditNumericDefinition) _definition; } }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Replaces the constructor's expressions with ones parsed from the definition's binding
        /// strings against the given parent expression.
        /// </summary>
        protected internal override void ResolveBindings(Expression expression)
        {
            base.ResolveBindings(expression);
            _valueExpression = expression.ParseOrNull(Definition.ValueBinding);
            _formatExpression = expression.ParseOrNull(Definition.FormatBinding);
            _visibleExpression = expression.ParseOrNull(Definition.VisibleBinding);
            _enabledExpression = expression.ParseOrNull(Definition.EnabledBinding);
        }

        protected internal override void CreateControls()
        {
            base.CreateControls();
            // NumberType sets the starting rules: percent both allows and forces percent,
            // doubleOrPercent only allows it, and integer forces whole numbers. A read-only
            // definition also disables the control.
            Add(EditControl = _editNumericControl = new EditNumericControl
                                          {
                                              Name = Definition.Id,
                                              MinimumSize = new Size(0, IxmeRa.Stdlib.UI.UI.ScaleFrom96DPI(21)), // Small enough for the label to be vertically aligned with default
                                              AllowPercent = Definition.NumberType == EditNumericDefinition.NumberTypes.doubleOrPercent || Definition.NumberType == EditNumericDefinition.NumberTypes.percent,
                                              AllowNegative = Definition.AllowNegative,
                                              IsAlwaysPercent = Definition.NumberType == EditNumericDefinition.NumberTypes.percent,
                                              IntegerOnly = Definition.NumberType == EditNumericDefinition.NumberTypes.integer,
                                              Enabled = !Definition.Readonly,
                                              ReadOnly = Definition.Readonly,
                                              TabIndex = iTabIndex++,
                                              TabStop = true
                                          }, true);
            SetScreenTip(Definition, _editNumericControl);
            _editNumericControl.TextChanged += OnTextChanged;

            // The value's type then refines these rules. An int type forces whole numbers;
            // otherwise an EditNumericAttribute on the type overrides AllowNegative either way but
            // can only switch the percent flags on.
            if (_valueExpression != null)
            {
                if (_valueExpression.Type == typeof (int))
                {
                    _editNumericControl.IntegerOnly = true;
                }
                else
                {
                    EditNumericAttribute attribute = Reflection.GetAttribute<EditNumericAttribute>(_valueExpression.Type);
                    if (attribute != null)
                    {
                        _editNumericControl.AllowNegative = attribute.AllowNegative;
                        if (attribute.AllowPercent)
                        {
                            _editNumericControl.AllowPercent = true;
                        }
                        if (attribute.AlwaysPercent)
                        {
                            _editNumericControl.IsAlwaysPercent = true;
                        }
                    }
                }
                _typeConverter = TypeDescriptor.GetConverter(_valueExpression.Type);
                // Types convertible to DoubleOrPercent use the percent-aware path; any other type
                // is asserted to convert to double.
                if (_typeConverter.CanConvertTo(typeof(DoubleOrPercent)))
                {
                    Verify.Assert(_typeConverter.CanConvertTo(typeof (DoubleOrPercent)));
                    Bind<object>(_valueExpression, GetValueDoubleOrPercentBinding);
                    if (!Definition.Readonly)
                    {
                        _editNumericControl.Validating += CommitValueDoubleOrPercentBinding;
                    }
                }
                else
                {
                    Verify.Assert(_typeConverter.CanConvertTo(typeof (double)));
                    Bind<object>(_valueExpression, GetValueDoubleBinding);
                    if (!Definition.Readonly)
                    {
                        _editNumericControl.Validating += CommitValueDoubleBinding;
                    }
                }
            }

            if (_formatExpression != null)
            {
                // Format changes only update DisplayFormat and never touch the bound value.
                Bind(_formatExpression, (string value) => _editNumericControl.DisplayFormat = value);
            }

            if (_visibleExpression != null)
            {
                Bind(_visibleExpression, (bool value) => Visible = value);
            }

            if (_enabledExpression != null)
            {
                Bind(_enabledExpression, (bool value) => _editNumericControl.Enabled = value);
            }
        }
        #endregion

        #region Private Methods
        private void OnTextChanged(object sender, System.EventArgs e)
        {
            QueueCommit(_editNumericControl);
        }

        /// <summary>
        /// Converts the control's double to the value's type. Primitive types go through
        /// Convert.ChangeType, except NaN for an int, which becomes 0 because converting NaN to int
        /// throws; 2.5 for an int becomes 2, since Convert rounds halves to even. Other types use
        /// the converter's ConvertFrom. The value is written only when the result is null or
        /// differs from the current value, and a failed write cancels validation.
        /// </summary>
        private void CommitValueDoubleBinding(object sender, CancelEventArgs e)
        {
            object newValue;
            ClearQueueCommit(_editNumericControl);
            if ((IsVisibleConsideringParentVisibility) && (ClearModified()))
            {
                if (_valueExpression.Type.IsPrimitive)
                {
                    if (_editNumericControl.Value.IsNaN() && _valueExpression.Type == typeof(int))
                    {
                        newValue = 0;
                    }
                    else
                    {
                        newValue = Convert.ChangeType(_editNumericControl.Value, _valueExpression.Type);
                    }
                }
                else
                {
                    newValue = _typeConverter.ConvertFrom(_editNumericControl.Value);
                }
                if (newValue== null || !newValue.Equals(_valueExpression.Value))
                {
                    e.Cancel = !HandleExceptions(() => _valueExpression.Value = newValue);
                }
            }
        }

        /// <summary>
        /// Unlike the double path, this writes whenever the element is visible and modified,
        /// without comparing against the current value.
        /// </summary>
        private void CommitValueDoubleOrPercentBinding(object sender, CancelEventArgs e)
        {
            ClearQueueCommit(_editNumericControl);
            if ((IsVisibleConsideringParentVisibility) && (ClearModified()))
            {
                e.Cancel = !HandleExceptions(() =>
                                                 {
                                                     _valueExpression.Value =
                                                         _typeConverter.ConvertFrom( _editNumericControl.DoubleOrPercent);
                                                 });
            }
        }

        /// <summary>
        /// A null value shows as NaN; otherwise the converter's result is cast, so it must return a
        /// boxed double.
        /// </summary>
        private void GetValueDoubleBinding(object v)
        {
            IgnoreQueueCommit(() =>
                                  {
                                      double value = (v == null) ? Double.NaN : (double)_typeConverter.ConvertTo(v, typeof (double));
                                      _editNumericControl.Value = value;
                                  });
        }

        /// <summary>
        /// Null maps to DoubleOrPercent.None, and other values go through the converter, inside
        /// IgnoreQueueCommit as in the double path.
        /// </summary>
        private void GetValueDoubleOrPercentBinding(object v)
        {
            IgnoreQueueCommit(()
                              => _editNumericControl.DoubleOrPercent =
                                 (v == null) ? DoubleOrPercent.None : (DoubleOrPercent) _typeConverter.ConvertTo(v, typeof (DoubleOrPercent)));
        }
        #endregion
    }
}
