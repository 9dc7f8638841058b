/*
 * Shows a text edit control bound to a string value expression, plus optional visibility and
 * enabled expressions. ResolveBindings parses the definition's binding strings, then
 * CreateControls builds the control and subscribes the bindings. Each text change queues a commit,
 * and unless the definition is read-only the value is written back when the control validates.
 * Values coming from the binding set the text inside IgnoreQueueCommit.
 */
using System.ComponentModel;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.CodeGenerator;
using IxmeRa.UI.Windows.Controls;
using IxmeRa.UI.Windows.Layouts;
using IxmeRa.UI.Windows.XML;
using IxmeRa.UI.Windows.XML.Elements;

namespace IxmeRa.UI.Windows.Elements
{
    /// <summary>
    /// The Parameter numbers match the argument positions after the definition in the first
    /// constructor.
    /// </summary>
    public class EditElement : EditElementBase
    {
        #region Fields
        [Parameter(1)]
        protected Expression _visibleExpression;
        [Parameter(2)]
        protected Expression _enabledExpression;
        [Parameter(3)]
        protected Expression _valueExpression;
        internal EditControl _editControl;
        #endregion

        #region Public Constructors
        public EditElement
            (EditDefinition definition,
             Expression visible,
             Expression enabled,
             Expression value)
            : base(definition)
        {
            _visibleExpression = visible;
            _enabledExpression = enabled;
            _valueExpression = value;
        }

        /// <summary>
        /// Leaves the expressions unset until ResolveBindings fills them from the definition.
        /// </summary>
        public EditElement(LayoutElement elements, EditDefinition definition)
            : base(elements, (definition))
        {
        }
        #endregion

        #region Public Properties
        public EditDefinition Definition { get { return (EditDefinition) _definition; } }
        #endregion

        #region Protected Properties
        protected override int DefaultWidth
        {
            get { return 0; }
        }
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
            _visibleExpression = expression.ParseOrNull(Definition.VisibleBinding);
            _enabledExpression = expression.ParseOrNull(Definition.EnabledBinding);
        }

        protected internal override void CreateControls()
        {
            base.CreateControls();
            // Each row of Definition.Height is 21 pixels at 96 DPI, scaled to the current DPI;
            // Height 3 gives 63 pixels before scaling. Equal minimum and maximum heights fix the
            // control at that height, and more than one row makes it multiline.
            int height = IxmeRa.Stdlib.UI.UI.ScaleFrom96DPI(Definition.Height * 21);
            // Assigns both the base EditControl property and the local field, and adds the control
            // to the element.
            Add(EditControl = _editControl = new EditControl
                                                 {
                                                     Name = Definition.Id,
                                                     Multiline = Definition.Height > 1,
                                                     MaxLength = Definition.MaxLength,
                                                     MinimumSize = new System.Drawing.Size(0, height),
                                                     MaximumSize = new System.Drawing.Size(int.MaxValue, height), // Allow label to run the full width
                                                     ReadOnly = Definition.Readonly,
                                                     TabIndex = iTabIndex++,
                                                     TabStop = true
                                                 }, true);
            _editControl.TextChanged += OnTextChanged;
            SetScreenTip(Definition, _editControl);

            if (_visibleExpression != null)
            {
                Bind<bool>(_visibleExpression, GetVisibleBinding);
            }

            if (_enabledExpression != null)
            {
                Bind<bool>(_enabledExpression, GetEnabledBinding);
            }

            if (_valueExpression != null)
            {
                Bind<string>(_valueExpression, GetValueBinding);
            }

            // Read-only edits never commit, so no Validating handler is attached.
            if (_valueExpression != null && !Definition.Readonly)
            {
                _editControl.Validating += CommitValueBinding;
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Drops any queued commit, then writes the trimmed text only when the element and its
        /// parents are visible and ClearModified returns true. If HandleExceptions reports failure,
        /// e.Cancel is set, which in Windows Forms keeps focus in the control.
        /// </summary>
        private void CommitValueBinding(object sender, CancelEventArgs e)
        {
            ClearQueueCommit(_editControl);
            if ((IsVisibleConsideringParentVisibility) && (ClearModified()))
            {
                e.Cancel = !HandleExceptions(() => _valueExpression.Value = _editControl.TrimmedText);
            }
        }

        /// <summary>
        /// Sets the text inside IgnoreQueueCommit, so the TextChanged raised by this programmatic
        /// change runs within that call.
        /// </summary>
        private void GetValueBinding(string value)
        {
            IgnoreQueueCommit(() => _editControl.TrimmedText = value);
        }

        private void GetEnabledBinding(bool value)
        {
            _editControl.Enabled = value;
        }

        private void GetVisibleBinding(bool value)
        {
            Visible = value;
        }

        private void OnTextChanged(object sender, System.EventArgs e)
        {
            QueueCommit(_editControl);
        }
        #endregion
    }
}
