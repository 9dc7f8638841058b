using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows.Controls;
using IxmeRa.UI.Windows.Layouts;
using IxmeRa.UI.Windows.Panels;
using IxmeRa.UI.Windows.XML.Elements;

namespace IxmeRa.UI.Windows
{
    /// <summary>
    /// One piece of a generated task pane: the controls made for an element definition, bound
    /// through expressions to the context object. An element sits in a layout (or is the root
    /// panel of a UIContainer), puts its controls into the layout's container control, is measured
    /// and then arranged by its layout, and shows the exceptions its writes raise under itself.
    /// Elements are found by name ("Elements.CheckBoxElement", "Layouts.VerticalLayoutElement")
    /// when a definition tree is turned into elements.
    /// </summary>
    [EnableTypeLookup]
    public abstract class Element : IDisposable
    {
        /// <summary>
        /// Appended to the title of a required entry.
        /// </summary>
        public const string RequiredIndicator = " *";

        /// <summary>
        /// Tab index of the next control made; controls are made in definition order, so the tab
        /// order follows the panes top to bottom.
        /// </summary>
        protected static int iTabIndex;

        protected ElementDefinition _definition;
        protected internal LayoutElement _layout;
        protected Size _measuredSize;
        protected bool _requiresMeasure = true;
        protected Rectangle _bounds;
        protected internal LabelControl _labelControl;
        /// <summary>
        /// Non-zero while the element itself sets its controls from a binding, so that the
        /// control events this raises are not written back.
        /// </summary>
        protected int _ignoreChange;

        private bool _visible = true;
        private bool _controlsShown = true;
        private readonly List<Control> _controls = new List<Control>();
        private readonly List<KeyValuePair<Expression, EventHandler>> _bindings = new List<KeyValuePair<Expression, EventHandler>>();
        private readonly List<Control> _transparentControls = new List<Control>();

        /// <summary>
        /// For an element built with its expressions already made (no ResolveBindings); its layout
        /// adds it through _ChildElements.
        /// </summary>
        protected Element(ElementDefinition definition)
        {
            _definition = definition;
        }

        /// <summary>
        /// For an element made from its definition inside a layout: it joins the end of the layout.
        /// </summary>
        protected Element(LayoutElement layout, ElementDefinition definition)
        {
            _definition = definition;
            if (layout != null)
            {
                layout.AddChild(this);
            }
        }

        #region Bindings

        /// <summary>
        /// Parses the bindings of the definition against the expression of the enclosing layout.
        /// </summary>
        protected internal virtual void ResolveBindings(Expression expression)
        {
        }

        /// <summary>
        /// Calls setter with the expression's value now and whenever it changes. A null expression
        /// binds nothing.
        /// </summary>
        public void Bind<T>(Expression expression, Action<T> setter)
        {
            if (expression == null)
            {
                return;
            }
            EventHandler changed = delegate { setter(ConvertValue<T>(expression.Value)); };
            if (expression.SupportChangeNotification)
            {
                expression.Changed += changed;
                _bindings.Add(new KeyValuePair<Expression, EventHandler>(expression, changed));
            }
            setter(ConvertValue<T>(expression.Value));
        }

        private static T ConvertValue<T>(object value)
        {
            if (value is T)
            {
                return (T)value;
            }
            if (value == null)
            {
                return default(T);
            }
            Type type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(type))
            {
                return (T)Convert.ChangeType(value, type);
            }
            // A condition bound to an object (e.g. a task's sub-task) holds while it is not null.
            if (type == typeof(bool))
            {
                return (T)(object)true;
            }
            return (T)value;
        }

        /// <summary>
        /// True when one of the element's bindings reads member property of o.
        /// </summary>
        internal bool IsBoundTo(object o, string property)
        {
            foreach (KeyValuePair<Expression, EventHandler> binding in _bindings)
            {
                MemberExpression member = binding.Key as MemberExpression;
                if (member != null && member.Member.Name == property && member.Parent != null && ReferenceEquals(member.Parent.Value, o))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Runs a change made by the element itself to its controls, so that it is not written
        /// back to the binding.
        /// </summary>
        protected void Changing(Action change)
        {
            ++_ignoreChange;
            try
            {
                change();
            }
            finally
            {
                --_ignoreChange;
            }
        }

        protected bool HandleExceptions(Action action)
        {
            return HandleExceptions(action, true);
        }

        /// <summary>
        /// Runs a write to a binding. An exception is shown under the element and false returned;
        /// on success an exception shown before is cleared when clearException is set.
        /// </summary>
        protected bool HandleExceptions(Action action, bool clearException)
        {
            UIContainer container = RootContainer;
            try
            {
                action();
            }
            catch (Exception ex)
            {
                if (container == null)
                {
                    throw;
                }
                container.ShowExceptionOn(this, ex);
                return false;
            }
            if (clearException && container != null)
            {
                container.ClearExceptionOn(this);
            }
            return true;
        }

        #endregion

        #region Controls

        /// <summary>
        /// Makes the element's controls and binds them.
        /// </summary>
        protected internal abstract void CreateControls();

        /// <summary>
        /// Runs once every control of the panel exists.
        /// </summary>
        protected internal virtual void OnCreatedControls()
        {
        }

        /// <summary>
        /// Puts a control into the container of the element's layout. A control added as one of
        /// the element's own is shown and hidden with the element and disposed with it.
        /// </summary>
        protected void Add(Control control, bool insertNewControls)
        {
            if (_layout != null && _layout.ContainerControl != null)
            {
                _layout.ContainerControl.Controls.Add(control);
            }
            if (insertNewControls)
            {
                _controls.Add(control);
                if (!_controlsShown)
                {
                    control.Visible = false;
                }
            }
        }

        protected void CreateLabel(ControlDefinition definition)
        {
            CreateLabel(definition, null);
        }

        /// <summary>
        /// Makes the label of the definition, if it has one; "{member}" in it is filled in from
        /// value and kept up to date.
        /// </summary>
        protected void CreateLabel(ControlDefinition definition, Expression value)
        {
            if (definition == null || string.IsNullOrEmpty(definition.Label))
            {
                return;
            }
            string label = definition.Label;
            string suffix = definition.Required ? RequiredIndicator : "";
            _labelControl = new LabelControl { AutoSize = false, UseMnemonic = false };
            if (value != null)
            {
                _labelControl.Text = value.Substitute(label, delegate
                {
                    string text = value.Substitute(label) + suffix;
                    if (_labelControl.Text != text)
                    {
                        _labelControl.Text = text;
                        InvalidateLayout();
                    }
                }) + suffix;
            }
            else
            {
                _labelControl.Text = label + suffix;
            }
            Add(_labelControl, true);
        }

        /// <summary>
        /// Gives the control the definition's screen tip.
        /// </summary>
        protected void SetScreenTip(ControlDefinition definition, Control control)
        {
            if (definition == null || definition.SuperTip == null)
            {
                return;
            }
            string text = definition.SuperTip.ToString();
            string title = definition.SuperTipTitle ?? definition.Label;
            if (control is Elegant.Ui.Control)
            {
                ((Elegant.Ui.Control)control).ScreenTip.Caption = title;
                ((Elegant.Ui.Control)control).ScreenTip.Text = text;
            }
            else
            {
                control.MouseHover += delegate { Controls.ScreenTip.ShowShortly(title, text, control, new Point(0, control.Height), true); };
                control.MouseLeave += delegate { Controls.ScreenTip.HideShortly(); };
            }
        }

        /// <summary>
        /// Runs the action later on the UI thread; at once while no control has a window yet.
        /// </summary>
        protected void BeginInvoke(Action action)
        {
            if (ApplicationBase.IsInteractive)
            {
                ApplicationBase.Instance.BeginInvokeUIThread(delegate { action(); });
                return;
            }
            foreach (Control control in _controls)
            {
                if (control.IsHandleCreated)
                {
                    control.BeginInvoke(action);
                    return;
                }
            }
            action();
        }

        /// <summary>
        /// Lets the panel behind (an error message below the element) show through.
        /// </summary>
        protected internal virtual void SetToTransparent(bool transparent)
        {
            if (transparent)
            {
                foreach (Control control in _controls)
                {
                    if (control is Elegant.Ui.Control && ((Elegant.Ui.Control)control).UseVisualThemeForBackground)
                    {
                        ((Elegant.Ui.Control)control).UseVisualThemeForBackground = false;
                        _transparentControls.Add(control);
                    }
                }
            }
            else
            {
                foreach (Control control in _transparentControls)
                {
                    ((Elegant.Ui.Control)control).UseVisualThemeForBackground = true;
                }
                _transparentControls.Clear();
            }
        }

        public virtual void Dispose()
        {
            foreach (KeyValuePair<Expression, EventHandler> binding in _bindings)
            {
                binding.Key.Changed -= binding.Value;
            }
            _bindings.Clear();
            foreach (Control control in _controls)
            {
                if (control.Parent != null)
                {
                    control.Parent.Controls.Remove(control);
                }
                control.Dispose();
            }
            _controls.Clear();
        }

        #endregion

        #region Visibility

        public bool Visible
        {
            get { return _visible; }
            set
            {
                if (_visible != value)
                {
                    _visible = value;
                    SetControlVisibility();
                    InvalidateLayout();
                    if (_layout != null)
                    {
                        _layout.ChildVisibilityChanged(this);
                    }
                }
            }
        }

        /// <summary>
        /// Shows or hides the controls to match Visible; true when that changed them.
        /// </summary>
        public virtual bool SetControlVisibility()
        {
            if (_controlsShown == _visible)
            {
                return false;
            }
            SetControlVisibility(_visible);
            return true;
        }

        /// <summary>
        /// Shows or hides the controls whatever Visible says (a layout hides surplus separators).
        /// </summary>
        public void SetControlVisibility(bool visible)
        {
            _controlsShown = visible;
            foreach (Control control in _controls)
            {
                control.Visible = visible;
            }
        }

        public bool IsVisibleConsideringParentVisibility
        {
            get { return Visible && (_layout == null || _layout.IsVisibleConsideringParentVisibility); }
        }

        /// <summary>
        /// A hidden element takes room only when its definition reserves it.
        /// </summary>
        public bool IncludeInLayout
        {
            get { return Visible || (_definition != null && _definition.IncludeInLayout == IncludeInLayouts.ReserveSpace); }
        }

        protected virtual void ChildVisibilityChanged(Element child)
        {
        }

        /// <summary>
        /// Brings the element into view: opens its collapsible panel and scrolls to it.
        /// </summary>
        public void Activate()
        {
            Element root = this;
            while (root._layout != null)
            {
                root = root._layout;
            }
            CollapsiblePanelElement panel = root as CollapsiblePanelElement;
            if (panel != null)
            {
                panel.Expand();
            }
            foreach (Control control in _controls)
            {
                if (control.Visible && control.Parent is ScrollableControl)
                {
                    ((ScrollableControl)control.Parent).ScrollControlIntoView(control);
                    break;
                }
            }
        }

        #endregion

        #region Layout

        public Size MeasuredSize
        {
            get { return _measuredSize; }
        }

        public Rectangle Bounds
        {
            get { return _bounds; }
        }

        /// <summary>
        /// Weight of the element's share of spare height; 0 for a fixed height.
        /// </summary>
        public virtual int ProportionalHeight
        {
            get { return 0; }
        }

        /// <summary>
        /// Elements size their controls and set _measuredSize, then call this.
        /// </summary>
        protected internal virtual Size Measure(LayoutArgs layout, bool resized)
        {
            _requiresMeasure = false;
            return _measuredSize;
        }

        /// <summary>
        /// Takes the bounds; elements place their controls when this returns true (visible).
        /// </summary>
        protected internal virtual bool Arrange(LayoutArgs layout)
        {
            _bounds = layout.Bounds;
            SetControlVisibility();
            return Visible;
        }

        /// <summary>
        /// Marks the element and its layouts for measuring again and asks the root for a layout.
        /// </summary>
        public void InvalidateLayout()
        {
            _requiresMeasure = true;
            if (_layout != null)
            {
                _layout.InvalidateLayout();
            }
            else
            {
                UIContainer container = RootContainer;
                if (container != null)
                {
                    container.QueueLayout();
                }
            }
        }

        #endregion

        #region Tree

        protected internal virtual void Added()
        {
        }

        protected internal virtual void Removing()
        {
        }

        public Element PreviousElement
        {
            get
            {
                if (_layout == null)
                {
                    return null;
                }
                int i = _layout.ChildElements.IndexOf(this);
                return i > 0 ? _layout.ChildElements[i - 1] : null;
            }
        }

        public Element NextElement
        {
            get
            {
                if (_layout == null)
                {
                    return null;
                }
                int i = _layout.ChildElements.IndexOf(this);
                return i >= 0 && i < _layout.ChildElements.Count - 1 ? _layout.ChildElements[i + 1] : null;
            }
        }

        public LayoutElement Layout
        {
            get { return _layout; }
        }

        /// <summary>
        /// The container of the root panel the element is in; null until the panel joins one.
        /// </summary>
        public UIContainer RootContainer
        {
            get
            {
                Element root = this;
                while (root._layout != null)
                {
                    root = root._layout;
                }
                PanelElement panel = root as PanelElement;
                return panel != null ? panel.Container : null;
            }
        }

        public string Id
        {
            get { return _definition != null ? _definition.Id : null; }
        }

        /// <summary>
        /// Checks the element; false when it shows a problem.
        /// </summary>
        public virtual bool Validate()
        {
            return true;
        }

        #endregion
    }
}
