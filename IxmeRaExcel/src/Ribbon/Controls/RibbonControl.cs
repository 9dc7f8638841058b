/*
 * Base class for the ribbon's control tree, where each control holds its XML definition, optional
 * visible and enabled expressions, a parent and a list of children. Visibility and enablement
 * combine the control's own expression with its parent's result, recursing to the root, where
 * enablement falls back to Set.Enabled. Ids are registered lazily through Ribbon.RegisterControl
 * and formatted with an "ai" prefix. Invalidation and AppendXml both recurse from a control
 * through all its descendants. Property and method strings are parsed with Expression.Parse, and
 * change handlers are hooked to the invalidation methods.
 */
using System.Collections.Generic;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.CodeGenerator;
using IxmeRa.XML.RibbonDefinition;

namespace IxmeRa.Excel.Ribbon.Controls
{
    [EnableTypeLookup]
    public abstract class RibbonControl
    {
        /// <summary>
        /// Parameter indices 0, 1 and 2 match the positions of definition, visible and enabled in
        /// the first constructor.
        /// </summary>
        [Parameter(1)]
        protected internal Expression VisibleExpression;

        [Parameter(0)]
        public IxmeRa.XML.RibbonDefinition.RibbonControl _definition;

        [Parameter(2)]
        public Expression EnabledExpression;

        /// <summary>
        /// Supplies the root Expression in the Parent setter and the root enablement in IsEnabled;
        /// it stays null after the first constructor until Initialise runs.
        /// </summary>
        public RibbonSet Set;
        /// <summary>
        /// A zero in _id or _additionalId means the id is not yet registered; Id and
        /// AllocateAdditionalId register on first use.
        /// </summary>
        private int _id;
        private int _additionalId;
        private RibbonControl _parent;
        private List<RibbonControl> _childControls;

        protected RibbonControl(IxmeRa.XML.RibbonDefinition.RibbonControl definition, Expression visible,
                                Expression enabled)
        {
            _definition = definition;
            VisibleExpression = visible;
            EnabledExpression = enabled;
        }

        /// <summary>
        /// Assigns _parent directly rather than through Parent, so the parent's child list and this
        /// control's Expression are left untouched, then recurses through a snapshot array of the
        /// children.
        /// </summary>
        public virtual void Initialise(RibbonControl parent, RibbonSet set)
        {
            Set = set;
            _parent = parent;
            if (ChildControls != null)
                foreach (RibbonControl child in ChildControls)
                    child.Initialise(this, set);
        }

        protected RibbonControl(RibbonSet set, IxmeRa.XML.RibbonDefinition.RibbonControl definition)
        {
            Set = set;
            _definition = definition;
        }

        /// <summary>
        /// The context is the nearest ancestor expression whose Value is a different object,
        /// compared by reference. The first argument is that context's type name, or the value's
        /// type when no ancestor differs, or "No value" when both are null. For example, a value of
        /// type Row under a parent whose value is a Table records "Table" and "Row".
        /// </summary>
        protected void LogUsage(string action, string data)
        {
            object value = null;
            object contextValue = null;
            if (Expression != null)
            {
                value = Expression.Value;
                for (Expression parent = Expression.Parent; parent != null; parent = parent.Parent)
                    if (parent.Value != value)
                    {
                        contextValue = parent.Value;
                        break;
                    }
            }
            UsageLog.Recorder.RecordRibbonAction(
                contextValue == null && value == null ? "No value" : (contextValue ?? value).GetType().Name,
                value == null ? "" : value.GetType().Name, action, data);
        }

        /// <summary>
        /// Reading Id registers the control on first access, so formatting FormattedId is enough to
        /// assign an id; setting Id registers the control under the given number.
        /// </summary>
        [Include]
        public int Id
        {
            get
            {
                if (_id == 0)
                    _id = Ribbon.RegisterControl(this);
                return _id;
            }
            set
            {
                _id = value;
                Ribbon.RegisterControl(this, _id);
            }
        }

        [Include(DefaultValue = 0)]
        public int AdditionalId
        {
            get { return _additionalId; }
            set
            {
                _additionalId = value;
                Ribbon.RegisterControl(this, _additionalId);
            }
        }

        internal virtual bool ExecuteForChildActions
        {
            get { return true; }
        }

        private void AllocateAdditionalId()
        {
            if (_additionalId == 0)
                _additionalId = Ribbon.RegisterControl(this);
        }

        public string FormattedId
        {
            get { return "ai" + Id; }
        }

        /// <summary>
        /// Reading this allocates an additional id if none exists yet, so an AdditionalId of 0 is
        /// replaced on first use.
        /// </summary>
        public string AdditionalFormattedId
        {
            get
            {
                AllocateAdditionalId();
                return "ai" + AdditionalId;
            }
        }

        public RibbonControl Parent
        {
            get { return _parent; }
            // Moves this control from the old parent's child list to the new one, then takes the
            // new parent's Expression, or Set.Expression when the parent becomes null, which needs
            // Set to be assigned.
            set
            {
                if (_parent != null)
                    _parent.RemoveControl(this);
                _parent = value;
                if (_parent != null)
                    _parent.AddControl(this);
                Expression = _parent == null ? Set.Expression : _parent.Expression;
            }
        }

        /// <summary>
        /// There is no duplicate check: adding the same control twice lists it twice, and
        /// RemoveControl then drops only the first occurrence.
        /// </summary>
        protected internal void AddControl(RibbonControl rc)
        {
            if (_childControls == null)
                _childControls = new List<RibbonControl>();
            _childControls.Add(rc);
        }

        protected internal void RemoveControl(RibbonControl rc)
        {
            if (_childControls != null)
                _childControls.Remove(rc);
        }

        public bool HasChildren
        {
            get { return _childControls != null && _childControls.Count > 0; }
        }

        /// <summary>
        /// Returns a fresh array copy, or null rather than an empty array when there are no
        /// children, which is why Initialise and AppendXml test for null.
        /// </summary>
        [Include]
        public RibbonControl[] ChildControls
        {
            get
            {
                return _childControls == null || _childControls.Count == 0 ? null : _childControls.ToArray();
            }
            set { _childControls = new List<RibbonControl>(value); }
        }

        [Include]
        public Expression Expression { get; set; }

        /// <summary>
        /// A null or empty property yields null with no handler attached; otherwise the parsed
        /// expression gets changeHandler on its Changed event, and a failed parse trips the
        /// assertion.
        /// </summary>
        internal Expression GetProperty(string property, System.EventHandler changeHandler)
        {
            if (!string.IsNullOrEmpty(property))
            {
                Expression expr = Expression.Parse(property);
                Verify.Assert(expr != null, string.Format("Property {0} cannot be resolved", property));
                if (changeHandler != null)
                    expr.Changed += changeHandler;
                return expr;
            }
            return null;
        }

        internal MethodExpression GetMethod(string method)
        {
            if (!string.IsNullOrEmpty(method))
            {
                Expression expr = Expression.Parse(method);
                Verify.Assert(expr != null, string.Format("Method {0} cannot be resolved", method));
                Verify.Assert(expr is MethodExpression, string.Format("{0} does not resolve to a method", method));
                return (MethodExpression) expr;
            }
            return null;
        }

        /// <summary>
        /// With no VisibleExpression the control counts as visible, and a null Value counts as
        /// hidden; any other Value must be a bool or the cast throws. The result is also false
        /// whenever any ancestor is hidden.
        /// </summary>
        public bool IsVisible
        {
            get
            {
                return (VisibleExpression == null || (VisibleExpression.Value != null && (bool) VisibleExpression.Value))
                       && (Parent == null || Parent.IsVisible);
            }
        }

        public bool HasVisible
        {
            get { return VisibleExpression != null || (Parent != null && Parent.HasVisible); }
        }

        public void VisibleChanged(object sender, System.EventArgs e)
        {
            Invalidate();
        }

        public void VisibleChangedInvalidateAll(object sender, System.EventArgs e)
        {
            Ribbon.InvalidateAll();
        }

        public void VisibleChangedInvalidateChildren(object sender, System.EventArgs e)
        {
            InvalidateChildren();
        }

        /// <summary>
        /// Requires IsVisible first, then this control's enabled expression under the same null
        /// rules, then the parent's enablement, or Set.Enabled at the root.
        /// </summary>
        public bool IsEnabled
        {
            get
            {
                return IsVisible && (EnabledExpression == null ||
                                     (EnabledExpression.Value != null && (bool) EnabledExpression.Value))
                       && (_parent != null ? _parent.IsEnabled : Set.Enabled);
            }
        }

        public bool HasEnabled
        {
            get { return true; }
        }

        public void EnabledChanged(object sender, System.EventArgs e)
        {
            Invalidate();
        }

        public void EnabledChangedInvalidateAll(object sender, System.EventArgs e)
        {
            Ribbon.InvalidateAll();
        }

        protected internal virtual bool State
        {
            get { return false; }
        }

        protected internal virtual bool OnAction(RibbonControl controlChild)
        {
            // Return true to say the action is handled, or we are never visible.
            return true;
        }

        /// <summary>
        /// Invalidates this control and then, through InvalidateChildren, every descendant
        /// depth-first.
        /// </summary>
        public void Invalidate()
        {
            Ribbon.Invalidate(this);
            InvalidateChildren();
        }

        protected void InvalidateChildren()
        {
            if (_childControls != null)
                foreach (RibbonControl child in _childControls)
                    child.Invalidate();
        }

        protected internal virtual void AppendXml(Ribbon.Builder xml)
        {
            if (ChildControls != null)
                foreach (RibbonControl ctrl in ChildControls)
                    ctrl.AppendXml(xml);
        }

        /// <summary>
        /// Appends ".L" when the parent uses large images, so "Chart" becomes "Chart.L"; this needs
        /// a non-null Parent whenever strImage is non-empty.
        /// </summary>
        protected internal string ImageName(string strImage)
        {
            if(!string.IsNullOrEmpty(strImage))
            return Parent.UseLargeImage ? strImage + ".L" : strImage;
            return null;
        }

        protected internal string ImageSize
        {
            get { return Parent.UseLargeImage ? "large" : ""; }
        }

        /// <summary>
        /// True only when the parent's definition is a RibbonBox styled CategoryLabel or
        /// NameAndValue.
        /// </summary>
        protected internal bool ShowLabel
        {
            get
            {
                return Parent._definition is RibbonBox &&
                       (((RibbonBox) Parent._definition).Style == RibbonBox.BoxStyles.CategoryLabel
                        || ((RibbonBox) Parent._definition).Style == RibbonBox.BoxStyles.NameAndValue);
            }
        }

        /// <summary>
        /// Large images are used only under a RibbonBox styled CategoryLabel, so ImageName and
        /// ImageSize on that box's children switch to the large variants.
        /// </summary>
        protected internal virtual bool UseLargeImage
        {
            get
            {
                return (_definition is RibbonBox) &&
                       ((RibbonBox) _definition).Style == RibbonBox.BoxStyles.CategoryLabel;
            }
        }
    }
}
