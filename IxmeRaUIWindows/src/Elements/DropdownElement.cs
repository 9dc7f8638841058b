/*
 * Shows a dropdown control for a definition and keeps it bound both ways to expressions for the
 * selected value, the item list, visibility and enabled state. ResolveBindings parses the
 * definition's binding strings into expressions. CreateControls then builds the label and control
 * and subscribes those expressions. Items come either from the definition's static items, whose
 * visibility, enabled state and labels can trigger a deferred rebuild, or from a bound collection
 * that rebuilds the list when the binding fires. After each rebuild the selection is derived again
 * from the bound value, and SetValueBinding writes a user's selection back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.CodeGenerator;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Testing;
using IxmeRa.Stdlib.UI;
using IxmeRa.UI.Windows.Layouts;
using IxmeRa.UI.Windows.XML.Elements;
using System.Windows.Forms;
using DropDownControl = IxmeRa.UI.Windows.Controls.DropDownControl;

namespace IxmeRa.UI.Windows.Elements
{
    /// <summary>
    /// The Parameter numbers on the four expression fields match the position of the matching
    /// argument after the definition in the first constructor.
    /// </summary>
    public class DropdownElement : Element
    {
        #region Fields
        [Parameter(1)]
        protected Expression _visibleExpression;
        [Parameter(2)]
        protected Expression _enabledExpression;
        [Parameter(3)]
        protected Expression _valueExpression;
        [Parameter(4)]
        protected Expression _itemsExpression;
        internal DropDownControl _dropdown;
        /// <summary>
        /// Last dropdown height seen by _dropdown_SizeChanged; it starts at 0, so the first nonzero
        /// height also invalidates the layout.
        /// </summary>
        private int _previousHeight;
        /// <summary>
        /// True until the first static build finishes, so StaticItemListChanged is handed to label
        /// substitution only once rather than on every rebuild.
        /// </summary>
        private bool _attachEvents = true;
        /// <summary>
        /// Starts true, so a rebuild request arriving before the first BuildStaticItemList is
        /// dropped; that build clears it, and after that QueueRebuildList can queue again.
        /// </summary>
        private bool _rebuildPending = true;
        #endregion

        #region Public Constructors
        /// <summary>
        /// Takes expressions that are already parsed; CreateControls skips binding visible,
        /// enabled, value or items when that expression is null.
        /// </summary>
        public DropdownElement
            (DropdownDefinition definition,
             Expression visible,
             Expression enabled,
             Expression value,
             Expression items)
            : base(definition)
        {
            _visibleExpression = visible;
            _enabledExpression = enabled;
            _valueExpression = value;
            _itemsExpression = items;
        }

        /// <summary>
        /// Leaves all four expressions unset; ResolveBindings must run before CreateControls to
        /// fill them from the definition.
        /// </summary>
        public DropdownElement(LayoutElement elements, DropdownDefinition definition)
            : base(elements, definition)
        {
        }
        #endregion

        #region Public Properties
        public DropdownDefinition Definition { get { return (DropdownDefinition) _definition; } }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Replaces whatever the constructor set with expressions parsed from the definition's
        /// binding strings against the given parent expression. For static items, GetEnumValue is
        /// then run against the value expression's type, and its result is discarded here.
        /// </summary>
        protected internal override void ResolveBindings(Expression expression)
        {
            base.ResolveBindings(expression);
            _valueExpression = expression.ParseOrNull(Definition.ValueBinding);
            _itemsExpression = expression.ParseOrNull(Definition.ItemBinding);
            _visibleExpression = expression.ParseOrNull(Definition.VisibleBinding);
            _enabledExpression = expression.ParseOrNull(Definition.EnabledBinding);
            if (Definition.Items != null)
            {
                foreach (DropdownDefinition.Item item in Definition.Items)
                {
                    item.GetEnumValue(_valueExpression.Type);
                }
            }
        }

        /// <summary>
        /// The control is created before any Bind call because every binding callback here reads or
        /// writes _dropdown.
        /// </summary>
        protected internal override void CreateControls()
        {
            CreateLabel(Definition, _valueExpression);

            IxmeRa.UI.Windows.Controls.DropDownControl control;
            // ItemScreentipTextPropertyName names the ItemData property that holds each item's
            // tooltip, so it must stay in step with the Screentip property set by both list
            // builders.
            Add(control = _dropdown = new DropDownControl
            {
                Name = Definition.Id,
                Margin = new Padding(0),
                ItemScreentipTextPropertyName = "Screentip",
                TabIndex = iTabIndex++,
                TabStop = true
            }, true);

            SetScreenTip(Definition, _dropdown);

            _dropdown.SizeChanged += _dropdown_SizeChanged;

            // Static items take precedence: when the definition lists items, _itemsExpression is
            // never bound.
            if (Definition.Items != null)
            {
                foreach (var item in Definition.Items)
                {
                    // A change in any item's visibility or enabled state only queues a rebuild;
                    // the bool passed in is ignored because the rebuild evaluates every item
                    // again.
                    Bind<bool>(_valueExpression.Parent.ParseOrNull(item.VisibleBinding), QueueRebuildList);
                    Bind<bool>(_valueExpression.Parent.ParseOrNull(item.EnabledBinding), QueueRebuildList);
                }
                BuildStaticItemList(Definition);
            }
            else if (_itemsExpression != null)
            {
                Bind<System.Collections.IEnumerable>(_itemsExpression, GetItemsBinding);
            }

            if (_valueExpression != null)
            {
                // The selection follows the bound value, and SelectedIndexChanged writes it back;
                // index changes made by GetValueBinding also reach SetValueBinding, which writes
                // only when _ignoreChange is zero.
                Bind<object>(_valueExpression, GetValueBinding);
                _dropdown.SelectedIndexChanged += SetValueBinding;
            }

            if (_visibleExpression != null)
            {
                Bind<bool>(_visibleExpression, GetVisibleBinding);
            }

            if (_enabledExpression != null)
            {
                Bind<bool>(_enabledExpression, GetEnabledBinding);
            }
        }

        /// <summary>
        /// The height is recorded before the layout is invalidated (which may lay out at once), so the
        /// layout is invalidated once for each change rather than on every resize.
        /// </summary>
        void _dropdown_SizeChanged(object sender, EventArgs e)
        {
            if (_previousHeight != _dropdown.Height)
            {
                _previousHeight = _dropdown.Height;
                InvalidateLayout();
            }
        }
        /// <summary>
        /// The measured size is recomputed only when a measure is required or the element was
        /// resized; otherwise the last _measuredSize is passed on to base.Measure.
        /// </summary>
        protected internal override Size Measure(LayoutArgs layout, bool resized)
        {
            if (_requiresMeasure | resized)
            {
                _measuredSize =
                    layout.MeasureWithLabel(
                        _labelControl,
                        _dropdown,
                        Definition.Width,
                        LayoutArgs.SizeSpecification.Fill,
                        LayoutArgs.SizeSpecification.Measure);
            }
            return base.Measure(layout, resized);
        }

        protected internal override bool Arrange(LayoutArgs layout)
        {
            // The label and dropdown are positioned only when base.Arrange returns true, and that
            // result is passed up unchanged.
            if (base.Arrange(layout))
            {
                layout.ArrangeWithLabel(_labelControl, _dropdown, 0, 0);
                return true;
            }
            return false;
        }
        #endregion

        #region Privae Methods
        /// <summary>
        /// Finds the first item whose Value equals the bound value by object.Equals, skipping null
        /// items; for item values A, B, C and value B the index is 1. The index is assigned only
        /// when it differs from the current selection, and the whole update runs inside Changing.
        /// </summary>
        private void GetValueBinding(object value)
        {
            Changing(
                () =>
                    {
                        int index = _dropdown.Items.IndexOf<DropDownControl.ItemData>(i => (i != null && object.Equals(i.Value, value)));
                        if (_dropdown.SelectedIndex != index)
                        {
                            _dropdown.SelectedIndex = index;
                            _dropdown.SelectedIndex = index; // Do it twice
                            Verify.Assert(_dropdown.SelectedIndex == index);
                            _dropdown.Invalidate();
                        }
                    });
        }

        /// <summary>
        /// Writes the selected item's Value to the value expression unless _ignoreChange is
        /// nonzero; with no selected item nothing is written, and any exception from the assignment
        /// goes to HandleExceptions.
        /// </summary>
        private void SetValueBinding(object sender, EventArgs e)
        {
            if (_ignoreChange == 0)
            {
                HandleExceptions(() =>
                    {
                        if (_dropdown.SelectedItem != null)
                        {
                            _valueExpression.Value = ((DropDownControl.ItemData) _dropdown.SelectedItem).Value;
                        }
                    });
            }
        }

        private void GetVisibleBinding(bool value)
        {
            // Sets the element's Visible, whereas the enabled binding acts on _dropdown alone.
            Visible = value;
        }

        private void GetEnabledBinding(bool value)
        {
            _dropdown.Enabled = value;
        }

        /// <summary>
        /// Adapter that lets the bool item bindings share the parameterless QueueRebuildList.
        /// </summary>
        private void QueueRebuildList(bool value)
        {
            QueueRebuildList();
        }

        /// <summary>
        /// Coalesces rebuild requests: the first request sets _rebuildPending and posts one
        /// BuildStaticItemList through BeginInvoke, and every further request before that build
        /// ends is dropped. For example, three item bindings firing in one update queue a single
        /// rebuild.
        /// </summary>
        private void QueueRebuildList()
        {
            if (!_rebuildPending)
            {
                _rebuildPending = true;
                BeginInvoke(() => BuildStaticItemList(Definition));
            }
        }

        private void GetItemsBinding(System.Collections.IEnumerable items)
        {
            BuildDynamicList(items);
        }

        /// <summary>
        /// Rebuilds the list from the definition's static items, with drawing and layout suspended
        /// until both using blocks end.
        /// </summary>
        private void BuildStaticItemList(IxmeRa.UI.Windows.XML.Elements.DropdownDefinition definition)
        {
            using (ControlHelpers.SuspendDrawing(_dropdown))
            using (IxmeRa.UI.Windows.Controls.DeferredLayout.SuspendLayouts(_dropdown))
            {
                _dropdown.Items.Clear();
                // The current value is read once and used both to spot the matching item and to
                // restore the selection once the list is filled.
                object v = _valueExpression.Value;
                foreach (var item in definition.Items)
                {
                    // An item matches only when its enum value is non-null and equals the current
                    // value.
                    var enumValue = item.GetEnumValue(_valueExpression.Type);
                    bool matches = (enumValue != null && enumValue.Equals(v));
                    bool visible = _valueExpression == null || _valueExpression.EvaluateBool(item.VisibleBinding, true);
                    bool enabled = _valueExpression == null || _valueExpression.EvaluateBool(item.EnabledBinding, true);
                    // Hidden items are skipped unless they hold the current value. Such an item is
                    // not added to the list but set as ShowAsSelectedItem. For example, with items
                    // Low, Medium and High, current value High and High hidden, the list holds Low
                    // and Medium and High is the shown item.
                    if (visible || matches)
                    {
                        string tip = (item.SuperTip == null) ? "" : item.SuperTip.ToString();
                        // Substitute receives StaticItemListChanged only on the first build, so
                        // later builds do not hand the handler over again.
                        var data =
                            new DropDownControl.ItemData
                                {
                                    Text = _valueExpression.Substitute(item.Label, _attachEvents ? StaticItemListChanged : null),
                                    Screentip = tip,
                                    Enabled = enabled,
                                    Value = enumValue,
                                    Image = (!string.IsNullOrEmpty(item.Image) ? Resources.GetImage(item.Image) : null)
                                };
                        if (visible)
                        {
                            _dropdown.Items.Add(data);
                        }
                        else
                        {
                            _dropdown.ShowAsSelectedItem = data;
                        }
                    }
                }
                // Cleared after the loop, so every item's label receives the handler during the
                // first build.
                _attachEvents = false;
                // Applies the bound value again to the new list; without a value binding, the
                // first item is selected when nothing is selected.
                if (_valueExpression != null)
                {
                    GetValueBinding(v);
                }
                else if (_dropdown.SelectedIndex == -1 && _dropdown.Items.Count > 0)
                {
                    _dropdown.SelectedIndex = 0;
                }
            }
            // Cleared after drawing and layout resume; from here on a rebuild request posts a new
            // build.
            _rebuildPending = false;
        }

        private void StaticItemListChanged(object sender, EventArgs eventArgs)
        {
            QueueRebuildList();
        }

        /// <summary>
        /// Rebuilds the list from a bound collection, and a null collection leaves the list empty.
        /// Each item's Value is the collection element itself, so GetValueBinding matches the bound
        /// value against the elements with object.Equals.
        /// </summary>
        private void BuildDynamicList(System.Collections.IEnumerable items)
        {
            using (ControlHelpers.SuspendDrawing(_dropdown))
            using (IxmeRa.UI.Windows.Controls.DeferredLayout.SuspendLayouts(_dropdown))
            {
                _dropdown.Items.Clear();
                if (items != null)
                {
                    foreach (var item in items)
                    {
                        // Wraps the element in its own expression so the definition's item label
                        // and supertip bindings are parsed relative to that element.
                        Expression itemBase = new ValueExpression(item, null);
                        // A null or empty ItemSupertip gives an empty tooltip.
                        string tip = (String.IsNullOrEmpty(Definition.ItemSupertip)) ? "" : itemBase.Parse(Definition.ItemSupertip).Value.ToString();
                        Expression itemExpression = itemBase.Parse(Definition.ItemLabel);
                        var data = new DropDownControl.ItemData
                                       {
                                           Screentip = tip,
                                           Value = item
                                       };
                        _dropdown.Items.Add(data);
                        if (itemExpression.SupportChangeNotification)
                        {
                            // Labels that can notify get text, set when the binding fires;
                            // items whose label cannot notify get their text once here.
                            Bind(itemExpression, (object value) => { data.Text = itemExpression.Value.ToString(); });
                        }
                        else
                        {
                            data.Text = Convert.ToString(itemExpression.Value);
                        }
                    }
                }
                // Applies the current value again so the selection points into the new list.
                if (_valueExpression != null)
                {
                    GetValueBinding(_valueExpression.Value);
                }
            }
        }
        #endregion
    }
}
