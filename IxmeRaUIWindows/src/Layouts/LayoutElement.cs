/*
 * Holds an ordered list of child elements and creates, binds, shows and validates them as a group
 * inside one scrollable panel. The constructor that takes a parent builds the children at once
 * from the definition, by reflection. The other constructor takes ready-made expressions and gets
 * its children through AddChild or the _ChildElements setter. ResolveBindings parses this layout's
 * own expressions against the parent's expression and then passes its value expression down, so
 * children bind relative to it. CreateControls makes the container before any child's controls,
 * and visibility is recomputed whenever a bound expression or a child's visibility changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.CodeGenerator;
using IxmeRa.Stdlib.Collections;
using IxmeRa.UI.Windows.Controls;
using IxmeRa.UI.Windows.XML.Elements;

namespace IxmeRa.UI.Windows.Layouts {

    public abstract class LayoutElement : Element, IEnumerable<Element> {

        /// <summary>
        /// When null there is no visibility condition, and DetermineVisibility treats the layout as
        /// allowed to show.
        /// </summary>
        [Parameter(1)]
        protected Expression _visibleExpression;

        /// <summary>
        /// Bound only when not null; its value is copied straight to ContainerControl.Enabled.
        /// </summary>
        [Parameter(2)]
        protected Expression _enabledExpression;

        /// <summary>
        /// A null Value hides the whole layout. This is also the expression that every child
        /// resolves its own bindings against.
        /// </summary>
        [Parameter(3)]
        public Expression ValueExpression;

        /// <summary>
        /// Passed to InflateBy together with the height constant below when the container panel is
        /// sized; 3 is also the x at which children start inside that panel.
        /// </summary>
        public const int _increaseGroupWidthBy = 3;
        public const int _increaseGroupHeightBy = 1;

        /// <summary>
        /// List order is display order: the vertical layout places children top to bottom in this
        /// sequence.
        /// </summary>
        private readonly List<Element> _childElements = new List<Element>();

        protected LayoutElement(LayoutElement layout, LayoutDefinition definition) 
            : base(layout, definition) {
            // Children are constructed here, inside the base constructor call, so they exist
            // before any constructor body of a derived class runs.
            Create(definition.Controls);
        }

        protected LayoutElement(LayoutDefinition definition, Expression visible, Expression enabled, Expression value) 
            : base(definition) {
            _visibleExpression = visible;
            _enabledExpression = enabled;
            ValueExpression = value;
        }

        public override void Dispose() {
            // The base element is disposed first, then each child in list order.
            base.Dispose();
            foreach (Element control in ChildElements) {
                control.Dispose();
            }
        }

        protected internal override void ResolveBindings(Expression expression) {
            base.ResolveBindings(expression);

            // The value binding is parsed with Parse, while enabled and visible use ParseOrNull; a
            // layout without enabled or visible bindings keeps those fields null.
            ValueExpression = expression.Parse(Definition.ValueBinding);
            _enabledExpression = expression.ParseOrNull(Definition.EnabledBinding);
            _visibleExpression = expression.ParseOrNull(Definition.VisibleBinding);

            // Children resolve against this layout's value expression, not the parent's, so their
            // bindings are relative to this layout's value.
            foreach (Element control in ChildElements) {
                control.ResolveBindings(ValueExpression);
            }
        }

        [IncludeAttribute]
        public Element[] _ChildElements {
            get {
                // An empty child list reads as null rather than an empty array.
                return ChildElements.Count != 0
                    ? ChildElements.ToArray()
                    : null;
            }
            set {
                // Appends to the existing children instead of replacing them; a null array adds
                // nothing.
                if (value != null) {
                    foreach (Element control in value) {
                        AddChild(control);
                    }
                }
            }
        }

        protected internal override void CreateControls() {
            // The container must exist before the children are created so that their controls have
            // a parent panel to go into.
            CreateContainer();
            using (DeferredLayout.SuspendLayouts(ContainerControl)) {
                // A copy: a write that fails while a child is made inserts an error box into this list.
                foreach (Element control in ChildElements.ToArray()) {
                    control.CreateControls();
                }
            }
        }

        protected internal override void OnCreatedControls() {
            using (DeferredLayout.SuspendLayouts(ContainerControl)) {
                foreach (Element control in ChildElements) {
                    control.OnCreatedControls();
                }
            }
        }

        protected virtual void CreateContainer() {
            // The null check makes this run once; later calls leave the existing panel and
            // bindings as they are.
            if (ContainerControl == null) {
                CreateLabel(Definition, null);

                Elegant.Ui.ScrollableControl control = new PanelControl {
                    Name = Definition.Id,
                    UseVisualThemeForBackground = true,
                    TabIndex = iTabIndex++,
                    TabStop = true,
                };
                
                ContainerControl = control;

                Add(control, insertNewControls: true);

                if (_visibleExpression != null) {
                    Bind<bool>(_visibleExpression, GetVisibleBinding);
                }
                if (_enabledExpression != null) {
                    Bind<bool>(_enabledExpression, GetEnabledBinding);
                }
                if (ValueExpression != null) {
                    Bind<object>(ValueExpression, GetValueBinding);
                }
                // Run once here as well, so Visible is right even when all three expressions are
                // null and no binding would ever call it.
                DetermineVisibility();
            }
        }

        protected override void ChildVisibilityChanged(Element child) {
            base.ChildVisibilityChanged(child);
            // A child turning visible or hidden can change this layout's own visibility, because
            // the rule below depends on the children.
            DetermineVisibility();
        }

        private void DetermineVisibility() {
            // All three conditions must hold: the visible expression is absent or true, the value
            // expression is absent or its value is not null, and a child passes the AnyMatch check
            // on e.Visible. For example, a true visible expression still hides the layout when no
            // child is visible.
            bool visible = (_visibleExpression == null || _visibleExpression.ValueIsTrue())
                && (ValueExpression == null || ValueExpression.Value != null)
                && ChildElements.AnyMatch(e => e.Visible);

            Visible = visible;
        }

        private void GetValueBinding(object value) {
            // A new value can change the children's sizes, so the layout is invalidated before
            // visibility is checked again.
            InvalidateLayout();
            DetermineVisibility();
        }

        private void GetEnabledBinding(bool value) {
            ContainerControl.Enabled = value;
        }

        private void GetVisibleBinding(bool value) {
            // The bound value itself is ignored; the full rule in DetermineVisibility combines it
            // with the value and the children.
            DetermineVisibility();
        }

        public bool ShowErrorsAfterContainer {
            get { return Definition.ShowErrorsAfter; }
        }

        protected bool NeedToRemeasure {
            // True while no bounds have been assigned yet, which forces
            // VerticalLayoutElement.Measure to measure again.
            get { return _bounds.IsEmpty; }
        }
        
        public override bool Validate() {
            // A hidden layout reports valid without validating any child.
            bool valid = true;
            if (Visible) {
                foreach (Element control in ChildElements) {
                    // &= does not short-circuit, so every child is validated even after one has
                    // failed.
                    valid &= control.Validate();
                }
            }
            return valid;
        }

        internal void Create(IEnumerable<ElementDefinition> definitions) {
            // A null definition list creates no children.
            if (definitions != null) {
                foreach (ElementDefinition definition in definitions) {
                    Create(definition);
                }
            }
        }

        internal Element Create(ElementDefinition xml) {
            // Finds the element type for the definition and calls its constructor that takes
            // (LayoutElement, the definition's runtime type), passing this layout as the parent.
            // If no such constructor exists, GetConstructor returns null and the Invoke call
            // throws. The loop above discards the returned element.
            return (Element) GetXMLControlImplementationType(xml).GetConstructor(new Type[] { typeof(LayoutElement), xml.GetType() }).Invoke(new object[] { this, xml });
        }

        internal static Type GetXMLControlImplementationType(ElementDefinition xml) {
            // Maps definition class names to element class names by replacing every "Definition"
            // in the name: a SeparatorDefinition is looked up as "Elements.SeparatorElement", and
            // any LayoutDefinition subclass is looked up under "Layouts.".
            return TypeLookup.Find((xml is LayoutDefinition ? "Layouts." : "Elements.") + xml.GetType().Name.Replace("Definition", "Element"));
        }

        public List<Element> ChildElements {
            // Returns the live list. Editing it directly skips what InsertChild and RemoveChild
            // do: setting _layout, calling Added or Removing, and invalidating the layout.
            get { return _childElements; }
        }

        public void AddChild(Element element) {
            InsertChild(element, ChildElements.Count);
        }

        public void InsertChild(Element element, int i) {
            // The parent is set before insertion and before Added, so the child can already see
            // its layout when Added runs.
            element._layout = this;
            ChildElements.Insert(i, element);
            element.Added();
            InvalidateLayout();
        }

        public void InsertChild(Element element, Element elementAfter) {
            // With children [A, B] and elementAfter A, IndexOf gives 0 and the new element goes to
            // index 1. An elementAfter that is not a child gives -1 and inserts at the front.
            InsertChild(element, ChildElements.IndexOf(elementAfter) + 1);
        }

        public void RemoveChild(Element element) {
            // Removing is called while the element is still in the list.
            element.Removing();
            ChildElements.Remove(element);
            // The removed child may have been the only visible one, so visibility is recomputed.
            DetermineVisibility();
            InvalidateLayout();
        }

        protected internal override void SetToTransparent(bool transparent) {
            base.SetToTransparent(transparent);
            foreach (Element element in ChildElements) {
                element.SetToTransparent(transparent);
            }
        }

        /// <summary>
        /// Stays null until CreateContainer runs; code that reads it earlier, such as the enabled
        /// binding, would fail.
        /// </summary>
        public Elegant.Ui.ScrollableControl ContainerControl { get; protected set; }

        public LayoutDefinition Definition {
            get { return (LayoutDefinition) _definition; }
        }

        #region Implementation of IEnumerable

        public IEnumerator<Element> GetEnumerator() {
            // Enumerating this layout enumerates the live child list, so the list must not change
            // during a foreach over it; CreateControls iterates over a copy for that reason.
            return ChildElements.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }

        #endregion
    }
}
