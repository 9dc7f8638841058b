/*
 * Shows a numeric spin box inside a layout element and keeps it in step with expressions.
 * ResolveBindings parses the definition's binding strings into expressions, or the second
 * constructor supplies them directly. CreateControls must run after that: it builds the control
 * and binds each non-null expression to a handler that pushes the evaluated value into the
 * control. The minimum, maximum and increment are bound before the value, and the value is also
 * written back to its expression whenever the control changes.
 */
using IxmeRa.UI.Windows.XML.Elements;

namespace IxmeRa.UI.Windows.Elements
{
    #region Using Directives
    using System;

    using IxmeRa.Stdlib;
    using IxmeRa.Stdlib.CodeGenerator;
    using IxmeRa.Stdlib.Debugging;
    using IxmeRa.Stdlib.UI;
    using IxmeRa.Stdlib.Maths;

    using IxmeRa.UI.Windows.Controls;
    using IxmeRa.UI.Windows.XML;

    using System.Drawing;
    using System.Windows.Forms;

    using Elegant.Ui;
    using IxmeRa.UI.Windows.Layouts;
    #endregion

    public class EditNumericSpinElement : EditElementBase
    {
        #region Expression Fields
        [Parameter(3)]
        protected Expression _valueExpression;
        [Parameter(5)]
        protected Expression _maximumExpression;
        [Parameter(4)]
        protected Expression _minimumExpression;
        [Parameter(6)]
        protected Expression _incrementExpression;
        [Parameter(1)]
        protected Expression _visibleExpression;
        [Parameter(2)]
        protected Expression _enabledExpression;
        #endregion
        #region Controls Fields

        internal EditNumericUpDownControl _editNumericUpDownControl;

        #endregion
       

        /// <summary>
        /// Takes already-built expressions instead of parsing them from the definition;
        /// CreateControls binds only those that are non-null.
        /// </summary>
        public EditNumericSpinElement(EditNumericSpinDefinition definition, Expression visible, Expression enabled, Expression value, Expression min, Expression max, Expression inc) : base(definition)
        {
            this._visibleExpression = visible;
            this._enabledExpression = enabled;
            this._valueExpression = value;
            this._maximumExpression = max;
            this._minimumExpression = min;
            this._incrementExpression = inc;
        }
        protected override int DefaultWidth
        {
            get
            {
                return 50;
            }
        }
        public EditNumericSpinElement(LayoutElement elements, EditNumericSpinDefinition definition)
            : base(elements, definition)
        {
        }

        /// <summary>
        /// The element's definition, cast to its specific type.
        /// </summary>
        public EditNumericSpinDefinition Definition { get { return (EditNumericSpinDefinition)_definition; } }

        /// <summary>
        /// Replaces every expression field from the definition's bindings, after the base class has
        /// resolved its own.
        /// </summary>
        protected override internal void ResolveBindings(Expression expression)
        {
            base.ResolveBindings(expression);
            _valueExpression = expression.ParseOrNull(Definition.ValueBinding);
            _minimumExpression = expression.ParseOrNull(Definition.MinimumBinding);
            _maximumExpression = expression.ParseOrNull(Definition.MaximumBinding);
            _incrementExpression = expression.ParseOrNull(Definition.IncrementBinding);
            _visibleExpression = expression.ParseOrNull(Definition.VisibleBinding);
            _enabledExpression = expression.ParseOrNull(Definition.EnabledBinding);
        }
        protected override internal void CreateControls()
        {
            base.CreateControls();
            // The height is scaled from a 96 DPI design size while the width stays 100. The
            // maximum is raised to int.MaxValue before any binding runs, so with no maximum
            // binding a value is capped only at that.
            _editNumericUpDownControl = new EditNumericUpDownControl()
            {
                Name = Definition.Id,
                Size = new Size(100, UI.ScaleFrom96DPI(21)),
                TextAlign = HorizontalAlignment.Right,
                Maximum = int.MaxValue,
                TabIndex = iTabIndex++,
                TabStop = true,
            };
            // Registered as the element's edit control and added before the bindings are attached,
            // so the binding handlers act on a control that is already in place.
            EditControl = _editNumericUpDownControl;
            Add(_editNumericUpDownControl, true);
            SetScreenTip(Definition, _editNumericUpDownControl);
            if (_minimumExpression != null)
            {
                Bind<decimal>(_minimumExpression, GetMinimumBinding);
            }
            if (_maximumExpression != null)
            {
                Bind<decimal>(_maximumExpression, GetMaximumBinding);
            }
            if (_incrementExpression != null)
            {
                Bind<decimal>(_incrementExpression, GetIncrementBinding);
            }
            // The value is bound after its limits, so that it is clamped to the bound limits and
            // not to the control's defaults.
            if (_valueExpression != null)
            {
                Bind<decimal>(_valueExpression, GetValueBinding);
                // Subscribed only when a value expression exists, because SetValueBinding writes
                // to that expression without a null check.
                _editNumericUpDownControl.ValueChanged += SetValueBinding;
            }
            if (_visibleExpression != null)
            {
                Bind<Boolean>(_visibleExpression, GetVisibleBinding);
            }
            if (_enabledExpression != null)
            {
                Bind<Boolean>(_enabledExpression, GetEnabledBinding);
            }
        }

        /// <summary>
        /// Copies the control's current value back into the bound expression; the assignment runs
        /// inside HandleExceptions.
        /// </summary>
        private void SetValueBinding(object sender, EventArgs e)
        {
            HandleExceptions(() =>
            {
                _valueExpression.Value = _editNumericUpDownControl.Value;
            }, true);
        }

        private void GetValueBinding(decimal value)
        {
            // Clamps the incoming value to the control's current limits before assigning it. For
            // example, with a minimum of 0 and a maximum of 10, a bound value of 15 becomes 10.
            _editNumericUpDownControl.Value = value.Bound(_editNumericUpDownControl.Minimum, _editNumericUpDownControl.Maximum);
        }

        private void GetEnabledBinding(System.Boolean value)
        {
            _editNumericUpDownControl.Enabled = value;
        }

        /// <summary>
        /// Sets the element's own Visible rather than the spin control's, so visibility applies to
        /// the whole element, while the enabled binding affects only the control.
        /// </summary>
        private void GetVisibleBinding(System.Boolean value)
        {
            Visible = value;
        }

        /// <summary>
        /// Assigns the bound maximum directly; GetValueBinding reads this limit when it clamps
        /// later values.
        /// </summary>
        private void GetMaximumBinding(decimal value)
        {
            _editNumericUpDownControl.Maximum = value;
        }

        private void GetMinimumBinding(decimal value)
        {
            _editNumericUpDownControl.Minimum = value;
        }

        /// <summary>
        /// Sets the step the control's spin buttons add or subtract.
        /// </summary>
        private void GetIncrementBinding(decimal value)
        {
            _editNumericUpDownControl.Increment = value;
        }
    }
}
