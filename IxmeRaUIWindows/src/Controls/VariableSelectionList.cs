/*
 * VariableSelectionList holds a pool of available variables and records, for each one, the control
 * that currently owns it, or null. Several controls can share one pool, and each variable belongs
 * to at most one control at a time. Changes are announced to registered IEvents handlers.
 * VariableList is a checked list that registers itself as such a handler. It lists the variables
 * beneath their parent quantities and turns check clicks into ownership changes, and ownership
 * changes back into check states. A recursion guard keeps these two paths from feeding each other.
 * CheckedListBox is its base: it handles border and hover painting, checkbox glyphs, and helpers
 * that treat checking as selection.
 */
using System;
using System.Collections.Generic;
using IxmeRa.Core;
using IxmeRa.Stdlib.Debugging;
using IxmeRa.Stdlib.UI;
using Elegant.Ui;
using System.Windows.Forms;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Testing;
using M = System.Windows.Forms;
using U = IxmeRa.Stdlib.UI.UI;
using Control = System.Windows.Forms.Control;
using System.Drawing;
using System.ComponentModel;

namespace IxmeRa.UI.Windows.Controls
{
    public class VariableSelectionList
    {
        /// <summary>
        /// Always a fresh copy made by the Variables setter, so the caller's collection is never
        /// held.
        /// </summary>
        private Variables _variables;

        /// <summary>
        /// Maps each available variable to its owning control, or null. After each Variables
        /// assignment its keys are exactly the available variables.
        /// </summary>
        private Dictionary<Variable, Control> _selection;
        public readonly EventHandlers<IEvents> Events = new EventHandlers<IEvents>();

        public VariableSelectionList()
        {
        }

        public VariableSelectionList(IEnumerable<Variable> vars)
        {
            var variables = new Variables();
            variables.Add(vars);
            Variables = variables;
        }

        public Variables Variables
        {
            get { return _variables; }
            set
            {
                Verify.Assert(value != null);
                // Assigning an equal set does nothing: no rebuild and no event.
                if (_variables == null || !_variables.Equals(value))
                {
                    _variables = new Variables();
                    _variables.Add((IEnumerable<Variable>)value);
                    var prevSelection = _selection;
                    // Captured before Selection is replaced. Both previous values are null on the
                    // first assignment, so prevSelection is non-null whenever prevVarSet is.
                    var prevVarSet = Selection;

                    _selection = new Dictionary<Variable, Control>();
                    foreach (var v in _variables)
                    {
                        _selection.Add(v, null);
                    }

                    Selection = new Variables();
                    // Keeps only the earlier selections that are still available, in their old
                    // order and with their old owners. For example, A owned by list1 and B owned
                    // by list2, then a new set {A, C}, gives Selection {A}, still owned by list1.
                    if (prevVarSet != null) 
                    {
                        foreach (var v in prevVarSet)
                        {
                            if (_variables.Contains(v))
                            {
                                Selection.Add(v);
                                _selection[v] = prevSelection[v];
                            }
                        }
                    }

                    // Only AvailableChanged is raised, even when selected variables were dropped.
                    Events.Raise(delegate(IEvents events)
                    {
                        events.AvailableChanged();
                    });
                }
            }
        }

        /// <summary>
        /// Puts with in place of variable at the same position in both the available list and
        /// Selection, and carries the owning control over.
        /// </summary>
        public void Replace(Variable variable, Variable with)
        {
            var index = _variables.IndexOf(variable);
            _variables.RemoveAt(index);
            _variables.Insert(index, with);

            var selectionIndex = Selection.IndexOf(variable);
            var selected = this[variable];
            // The old key is removed before the owner is stored under the new one, so the map
            // never holds both.
            _selection.Remove(variable);
            _selection[with] = selected;
            if (selectionIndex >= 0)
            {
                Selection.RemoveAt(selectionIndex);
                Selection.Insert(selectionIndex, with);
            }

            // Passing the same object still refreshes its entries, but AvailableChanged is
            // skipped. SelectionChanged(with) is raised only when the variable was selected.
            if (!ReferenceEquals(variable, with))
            {
                Events.Raise(delegate(IEvents events)
                {
                    events.AvailableChanged();
                });
            }

            if (selectionIndex >= 0)
            {
                Events.Raise(delegate(IEvents events)
                {
                    events.SelectionChanged(with);
                });
            }
        }

        public Variables Selection { get; private set; }

        public void ClearSelection()
        {
            ClearSelection(null);
        }

        /// <summary>
        /// A null control clears every selection; otherwise only the variables owned by that
        /// control are cleared. Enumerating Variables rather than Selection keeps the Remove calls
        /// off the collection being looped over.
        /// </summary>
        public void ClearSelection(Control controlFor)
        {
            foreach (var v in Variables)
            {
                if ((controlFor == null) || (_selection[v] == controlFor))
                {
                    _selection[v] = null;
                    Selection.Remove(v);
                }
            }

            RaiseSelectionChanged(null, controlFor);
        }

        /// <summary>
        /// First releases every variable that controlFor owns, then gives it each variable in vars.
        /// A variable owned by another control moves over. With allowTransform false, a transformed
        /// variable is replaced everywhere by its underlying variable through Replace, and that
        /// variable is the one taken. Each assignment raises its own SelectionChanged, and one
        /// final SelectionChanged(null) follows.
        /// </summary>
        public void SetSelection(Control controlFor, Variables vars, bool allowTransform)
        {
            Verify.Assert(controlFor != null);
            foreach (var v in Variables)
            {
                if (_selection[v] == controlFor)
                {
                    _selection[v] = null;
                    Selection.Remove(v);
                }
            }

            if (vars != null)
            {
                foreach (var v in vars)
                {
                    var selection = v;
                    if (!allowTransform && selection.IsTransformed)
                    {
                        selection = v.Transformed.UnderlyingVariable;
                        Replace(v, selection);
                    }
                    this[selection] = controlFor;
                }
            }

            RaiseSelectionChanged(null, controlFor);
        }

        public Control this[Variable v]
        {
            get
            {
                Control result;
                // An unknown variable reads as unowned rather than throwing.
                return _selection.TryGetValue(v, out result) ? result : null;
            }
            set
            {
                // Assigning the current owner raises nothing.
                if (this[v] != value)
                {
                    _selection[v] = value;
                    // The variable is removed and then added again, so Selection ends up in the
                    // order in which variables were taken.
                    Selection.Remove(v);
                    if (value != null)
                    {
                        Selection.Add(v);
                    }
                    RaiseSelectionChanged(v, value);
                }
            }
        }

        /// <summary>
        /// Every handler except value is notified first, and the handler that is value comes last.
        /// The comparison is by reference between a handler and a control, so a control that is
        /// also a handler, as VariableList is, hears about its own change after all others. With a
        /// null value, every handler is notified in the first loop.
        /// </summary>
        private void RaiseSelectionChanged(Variable v, M.Control value)
        {
            foreach (var ev in Events.IterateHandlers()) 
            {
                if (ev != value)
                {
                    ev.SelectionChanged(v);
                }
            }
            foreach (var ev in Events.IterateHandlers())
            {
                if (ev == value)
                {
                    ev.SelectionChanged(v);
                }
            }
        }

        /// <summary>
        /// i indexes Variables, the available list, not Selection.
        /// </summary>
        public Control this[int i]
        {
            get { return this[Variables[i]]; }
            set { this[Variables[i]] = value; }
        }

        /// <summary>
        /// Returns the variables owned by control, in Selection order.
        /// </summary>
        public Variables SelectionFor(Control control)
        {
            var vars = new Variables();
            foreach (var v in Selection)
            {
                if (this[v] == control)
                {
                    vars.Add(v);
                }
            }
            return vars;
        }

        public interface IEvents
        {
            void AvailableChanged();
            void SelectionChanged(Variable var);
        }
    }

    [DesignerCategory("Code")]
    public class VariableList : CheckedListBox, IVariableSelectorOptionsControl, VariableSelectionList.IEvents
    {
        /// <summary>
        /// Backs AllowTransform; see its setter for what turning it off does.
        /// </summary>
        private bool _allowTransform;
        /// <summary>
        /// Shared by the check-click path and the shared-list callback. The SetItemCheckState calls
        /// either path makes therefore do not start the other.
        /// </summary>
        private RecursionPrevention _recursionPreventionOnSelectionChange;

        private VariableSelectionList _selectionList;

        /// <summary>
        /// When true, quantity rows are painted as inactive, so only variable rows look selectable.
        /// </summary>
        public bool ShadeUnselectable = true;

        public VariableList()
        {
            ItemDrawMode = ListBoxItemDrawMode.UserDefined;
            UserDefinedFixedHeight = U.ScaleFrom96DPI(19);
            ShowCheckBoxes = true;
            MultipleSelection = true;
            ForeColor = PaintManager.ItemNormalTextColor;
        }

        /// <summary>
        /// Turning this off resubmits the current selection with transforms disallowed. Transformed
        /// variables are then replaced by their underlying variables in the shared list.
        /// </summary>
        public bool AllowTransform
        {
            get { return _allowTransform; }
            set
            {
                if (_allowTransform != value)
                {
                    _allowTransform = value;
                    var selection = Selection;
                    if (!value && (selection != null) && (selection.Count > 0))
                    {
                        _selectionList.SetSelection(this, selection, false);
                    }
                }
            }
        }

        public Variables Selection
        {
            get { return _selectionList.SelectionFor(this); }
            set
            {
                // A null value counts as empty. Assigning the same variables in the same order
                // does nothing. Otherwise listeners may hear SelectionChanged several times: from
                // each shared-list notification that resets the checks, and once more here.
                if (!Selection.ContainsSameInSameOrder(value ?? new Variables()))
                {
                    _selectionList.SetSelection(this, value, AllowTransform);
                    ScrollSelectionIntoView();
                    OnSelectionChanged();
                }
            }
        }

        /// <summary>
        /// Uses the highlighted rows, not the checked ones. A highlighted quantity row gives null
        /// from the as-cast.
        /// </summary>
        Variables IVariableSelectorOptionsControl.OperateOn
        {
            get
            {
                var vars = new Variables();
                vars.Add(SelectedItemIndices.Select(i => Items[i] as Variable));
                return vars;
            }
        }

        public event EventHandler SelectionChanged;

        protected void OnSelectionChanged()
        {
            if (SelectionChanged != null)
            {
                SelectionChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// A check change on a row gives every variable GetNestedVariables returns for it to this
        /// control, taking it from any other owner, or releases it. All check states are then
        /// recomputed. The guard ignores changes made by that recomputation. The base is still
        /// called every time, so SelectedItemIndicesChanged fires for programmatic changes too.
        /// </summary>
        protected override void OnItemCheckStateChanged(int itemIndex)
        {
            if (!_recursionPreventionOnSelectionChange.IsRecursive)
            {
                _recursionPreventionOnSelectionChange.PreventRecursionOn(delegate
                {
                    var select = GetItemCheckState(itemIndex) == CheckState.Checked;

                    foreach (var variable in Items.GetNestedVariables(itemIndex))
                    {
                        _selectionList[variable] = select ? this : null;
                    }

                    SetSelectItemStates();
                });
            }
            base.OnItemCheckStateChanged(itemIndex);
        }

        public VariableSelectionList SelectionList
        {
            get { return _selectionList; }
            // Moves this control's handler registration from the old list to the new one, then
            // rebuilds the rows. Null leaves the list empty.
            set
            {
                if (!ReferenceEquals(_selectionList, value))
                {
                    if (_selectionList != null)
                    {
                        _selectionList.Events.Remove(this);
                    }
                    _selectionList = value;
                    if (_selectionList != null)
                    {
                        _selectionList.Events.Add(this);
                    }
                    UpdateAvailableList();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Unregisters so the shared list stops calling a disposed control.
            if (_selectionList != null)
            {
                _selectionList.Events.Remove(this);
            }
            base.Dispose(disposing);
        }

        void VariableSelectionList.IEvents.SelectionChanged(Variable v)
        {
            SetCheckedStateFromSelectionList();
        }

        private void SetCheckedStateFromSelectionList()
        {
            if (!_recursionPreventionOnSelectionChange.IsRecursive)
            {
                _recursionPreventionOnSelectionChange.PreventRecursionOn(delegate
                {
                    SetSelectItemStates();
                });
            }
        }

        /// <summary>
        /// A row is checked only when this control owns all of its nested variables. For example, a
        /// quantity row with two variables, one of them owned here, stays unchecked.
        /// </summary>
        private void SetSelectItemStates()
        {
            for (var i = 0; i < Items.Count; i++)
            {
                var isChecked = Items.GetNestedVariables(i).AllMatch(var => _selectionList[var] == this);
                SetItemCheckState(i, isChecked ? CheckState.Checked : CheckState.Unchecked);
            }

            OnSelectionChanged();
        }

        void VariableSelectionList.IEvents.AvailableChanged()
        {
            UpdateAvailableList();
        }

        /// <summary>
        /// Rebuilds the rows with drawing suspended and lays out once when done. Each variable is
        /// preceded by the quantities IterateParents returns, and a quantity shared by several
        /// variables is added only once. The checks are then restored from the shared list.
        /// </summary>
        private void UpdateAvailableList()
        {
            using (ControlHelpers.SuspendDrawing(this))
            using (this.SuspendLayouts(true))
            {
                Items.Clear();
                foreach (var v in (SelectionList != null ? SelectionList.Variables : new Variables()))
                {
                    foreach (Quantity q in v.Quantity.IterateParents())
                    {
                        if (!Items.Contains(q))
                        {
                            Items.Add(q);
                        }
                    }
                    Items.Add(v);
                }
                SetCheckedStateFromSelectionList();
            }
        }

        protected override void UserDefinedDrawItem(ListBoxItemControl itemControl, Graphics g)
        {
            // Variable rows are always active; quantity rows are active only when
            // ShadeUnselectable is off.
            var active = !ShadeUnselectable || (itemControl.DataItem is Variable);
            PaintBackground(itemControl, g, active);
            // Adornments are drawn only when PaintTree returns a variable for the row.
            Variable selected = VariableControlHelpers.PaintTree(g, itemControl.Font, itemControl.ForeColor, GetLeftMargin(), Items, itemControl.ItemIndex, itemControl.ClientRectangle, active);
            if (selected != null)
            {
                VariableControlHelpers.PaintAdornments(g, selected, itemControl.ClientRectangle, false, AllowTransform);
            }
        }

        /// <summary>
        /// Quantity rows show their own name and variable rows show their quantity's name. Any
        /// other item type leaves q null.
        /// </summary>
        public override string GetItemText(int itemIndex)
        {
            var item = Items[itemIndex];
            Quantity q = (item as Quantity);
            if (item is Variable) q = ((Variable)item).Quantity;
            return q.Name;
        }
    }

    /// <summary>
    /// Adds active-border painting that follows hover and focus, keeps check state in step with the
    /// highlight when checkboxes are hidden, and provides selection helpers built on checking.
    /// </summary>
    public class CheckedListBox : Elegant.Ui.CheckedListBox, IListBox
    {
        protected override void PaintBorder(Graphics g, Rectangle rect)
        {
            base.PaintBorder(g, rect);
            ActiveBorderHelpers.PaintBorder(g, rect, this);
        }

        /// <summary>
        /// The active border depends on hover and focus, so the non-client area is repainted
        /// whenever either changes.
        /// </summary>
        protected override void OnHoveredChanged(EventArgs e)
        {
            InvalidateNonClientArea();
            base.OnHoveredChanged(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            SetHovered(true);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            SetHovered(false);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            InvalidateNonClientArea();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            InvalidateNonClientArea();
        }

        /// <summary>
        /// With checkboxes hidden, check state mirrors the highlight. Unhighlighted rows are
        /// unchecked first, then highlighted rows are checked. For example, highlighting rows 1 and
        /// 3 of 4 unchecks rows 0 and 2, then checks 1 and 3.
        /// </summary>
        protected override void OnSelectionChanged()
        {
            if (!ShowCheckBoxes)
            {
                var items = SelectedItemIndices;
                for (var i = 0; i < Items.Count; i++)
                {
                    if (Array.IndexOf(items, i) < 0)
                    {
                        SetItemCheckState(i, CheckState.Unchecked);
                    }
                }
                for (var i = 0; i < Items.Count; i++)
                {
                    if (Array.IndexOf(items, i) >= 0)
                    {
                        SetItemCheckState(i, CheckState.Checked);
                    }
                }
            }
            base.OnSelectionChanged();
        }

        /// <summary>
        /// Scrolls to the last checked row and then the first, so the first stays visible when both
        /// cannot fit. Negative results from Min or Max skip that scroll.
        /// </summary>
        public void ScrollSelectionIntoView()
        {
            var minIndex = CheckedItemIndices.Min();
            var maxIndex = CheckedItemIndices.Max();
            if (maxIndex >= 0)
            {
                ScrollControlIntoView(GetItemControlByItemIndex(maxIndex));
            }
            if (minIndex >= 0)
            {
                ScrollControlIntoView(GetItemControlByItemIndex(minIndex));
            }
        }

        protected override void OnItemCheckStateChanged(int itemIndex)
        {
            base.OnItemCheckStateChanged(itemIndex);
            if (SelectedItemIndicesChanged != null)
            {
                SelectedItemIndicesChanged(this, EventArgs.Empty);
            }
        }

        public event EventHandler SelectedItemIndicesChanged;

        protected override void UserDefinedDrawItem(ListBoxItemControl itemControl, Graphics g)
        {
            PaintBackground(itemControl, g, ShowCheckBoxes);
        }

        /// <summary>
        /// With checkboxes, the glyph name depends on check state, hover and canSelect, and the
        /// indeterminate glyph ignores canSelect. Without checkboxes, checked rows are painted as
        /// selected.
        /// </summary>
        protected void PaintBackground(ListBoxItemControl itemControl, Graphics g, bool canSelect)
        {
            if (ShowCheckBoxes)
            {
                PaintItemBackground(itemControl, itemControl.IsSelected, itemControl.IsItemHovered, g, itemControl.ClientRectangle);
                var itemControl2 = (CheckedListBoxItemControl)itemControl;
                string th;
                switch (itemControl2.CheckState)
                {
                    case CheckState.Checked:
                        th = !canSelect ? "CheckBox.SmallImage.CheckedDisabled.Check" : itemControl2.Hovered ? "CheckBox.SmallImage.CheckedHovered.Check" : "CheckBox.SmallImage.Checked.Check";
                        break;
                    case CheckState.Indeterminate:
                        th = itemControl2.Hovered ? "CheckBox.SmallImage.IndeterminatedHovered.Check" : "CheckBox.SmallImage.Indeterminated.Check";
                        break;
                    default:
                        th = !canSelect ? "CheckBox.SmallImage.Disabled.Check" : itemControl2.Hovered ? "CheckBox.SmallImage.Hovered.Check" : "CheckBox.SmallImage.Normal.Check";
                        break;
                }
                SkinManager.GetGlyph(th).Render(itemControl, g, itemControl2.GetCheckRectangle());
            }
            else
            {
                PaintItemBackground(itemControl, ((CheckedListBoxItemControl)itemControl).CheckState == CheckState.Checked, itemControl.IsItemHovered, g, itemControl.ClientRectangle);
            }
        }

        /// <summary>
        /// Checkbox width plus the text gap plus 1 px, scaled; zero when checkboxes are hidden.
        /// </summary>
        protected int GetLeftMargin()
        {
            if (!ShowCheckBoxes)
            {
                return 0;
            }
            return ContentScale.ScaleWidth(PaintManager.GetItemCheckBoxSize(this).Width + PaintManager.DistanceBetweenCheckBoxAndText + 1);
        }

        protected override void OnMouseDown(M.MouseEventArgs e)
        {
            // On a right click with nothing selected, the row under the pointer is focused and
            // selected before handling. -1 means no row there.
            if (e.Button == M.MouseButtons.Right)
            {
                var itemIndexAtPoint = GetItemIndexAtPoint(new Point(e.X, e.Y));
                if ((SelectedItemIndices.Length == 0) && (itemIndexAtPoint != -1))
                {
                    FocusedItemIndex = itemIndexAtPoint;
                    ResetSelectionToFocus();
                }
                CallBaseOnMouseDown(e);
            }
            else
            {
                base.OnMouseDown(e);
            }
        }

        public void SetItemChecked(int index, bool f)
        {
            SetItemCheckState(index, f ? CheckState.Checked : CheckState.Unchecked);
        }

        /// <summary>
        /// Selection here means checking: b checks or unchecks row o.
        /// </summary>
        public void SetItemSelection(int o, bool b)
        {
            SetItemChecked(o, b);
        }

        public void ClearSelection()
        {
            foreach (var i in CheckedItemIndices)
            {
                SetItemCheckState(i, CheckState.Unchecked);
            }
        }

        /// <summary>
        /// Indices of checked rows, not highlighted ones.
        /// </summary>
        public int[] Selected
        {
            get { return CheckedItemIndices; }
        }

        ListWithEvents<object> IListBox.Items
        {
            get { return Items; }
        }
    }
}
