/*
 * Shows a selection list's variables as an owner-drawn tree in a drop-down, with parent quantities
 * as group rows above their variables, and keeps the box's selection in step with the shared
 * VariableSelectionList. A user commit is pushed to the list through SetSelection, and the list
 * calls back through IEvents.SelectionChanged, which reads SelectionFor(this) back into
 * SelectedIndex and raises the control's own SelectionChanged event. AvailableChanged rebuilds the
 * rows from the list's variables. VariableControlHelpers works out each row's depth from its
 * quantity's parent chain, draws the tree lines and text, and paints scale icons, a label-role
 * icon, transform text and units right-aligned.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Elegant.Ui;
using IxmeRa.Core;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.GDI;
using IxmeRa.Stdlib.UI;

namespace IxmeRa.UI.Windows.Controls
{
    /// <summary>
    /// Combo box that registers itself as an event sink on its VariableSelectionList, so
    /// SelectionList should be assigned before Variable, Variables or AllowTransform are set, since
    /// their setters call into that list.
    /// </summary>
    [DesignerCategory("Code")]
    public class VariableComboBox : ComboBox, IVariableSelectorOptionsControl, VariableSelectionList.IEvents
    {
        bool                           _allowNone;
        /// <summary>
        /// When true, a group row (a parent Quantity) can be chosen to stand for all variables
        /// sharing that quantity, and auto-named nested variables are left out of the rows.
        /// </summary>
        bool                           _allowReplicates;
        VariableSelectionList          _selectionList;
        /// <summary>
        /// Set while SetSelectedItem writes SelectedIndex, so OnSelectionChangeCommitted does not
        /// echo a selection that came from the list back into it.
        /// </summary>
        RecursionPrevention            _recursionPreventionOnSelectionChange;
        bool                           _allowTransform;
        
        /// <summary>
        /// OwnerDrawFixed routes all row painting through OnDrawItem; the 18-pixel row height is
        /// given at 96 DPI and scaled to the current DPI.
        /// </summary>
        public VariableComboBox()
        {                                      
            DrawMode = DrawMode.OwnerDrawFixed;
            Editable = false;
            ItemHeight = IxmeRa.Stdlib.UI.UI.ScaleFrom96DPI(18); 
        }

        /// <summary>
        /// Adds or removes a leading blank row at index 0 that is drawn as "None"; changing it
        /// rebuilds the rows, so every later index moves by one.
        /// </summary>
        public bool AllowNone
        {
            get
            {
                return _allowNone;
            }

            set
            {
                if (_allowNone != value)
                {
                    _allowNone = value;
                    UpdateAvailableList();
                }
            }
        }

        public bool AllowReplicates
        {
            get
            {
                return _allowReplicates;
            }

            set
            {
                if (_allowReplicates != value)
                {
                    _allowReplicates = value;
                    UpdateAvailableList();
                }
            }
        }

        public bool AllowTransform
        {           
            get
            {
                return _allowTransform;
            }       
            
            set
            {
                // Turning transforms off re-sends the current variable with AllowTransform false
                // so the list can change the selection for that; turning them on sends nothing.
                if (_allowTransform != value)
                {
                    _allowTransform = value;

                    if (!value)
                    {
                        if (Variable != null)
                            _selectionList.SetSelection(this, (Variable) Variable, AllowTransform);
                    }
                }
            }
        }

        /// <summary>
        /// Reads null when nothing is chosen, the None row is chosen, or the chosen row is a group
        /// Quantity rather than a Variable.
        /// </summary>
        public Variable Variable
        {
            get
            {
                if (SelectedIndex != -1 && (!AllowNone || SelectedIndex != 0) )
                {
                    return GetItem(SelectedIndex);
                }

                return null;
            }
            set
            {
                // The setter does not touch SelectedIndex itself; the list's SelectionChanged
                // callback updates the displayed row afterwards.
                if (Variable != value)
                {
                    _selectionList.SetSelection(this, value, AllowTransform);
                }
            }
        }

        public Variables Variables
        {
            get
            {
                if (SelectedIndex != -1 && (!AllowNone || SelectedIndex != 0) )
                    return GetSelected();

                return null;
            }
            set
            {
                // Setting the same variables in the same order is ignored, so no redundant
                // SetSelection reaches the list.
                if (Variables.ContainsSameInSameOrder(value))
                    return;

                Variables valueVars;
            
                // Two or more variables are widened to every list variable sharing their common
                // quantity, so setting {a, b} of a group containing a, b and c submits the whole
                // group; a single variable or null is passed on as given.
                if (value != null && value.Count > 1)
                {
                    valueVars = new Variables();
                    valueVars.Add(SelectionList.Variables.WithCommonQuantity(value.CommonQuantity()));
                }
                else
                {
                    valueVars = value;
                }

                _selectionList.SetSelection(this, valueVars, AllowTransform);
            }
        }

        /// <summary>
        /// Called only when SelectedIndex is a real, non-None row; a Variable row yields itself,
        /// and a group row yields the list variables collected by WithCommonQuantity for that
        /// quantity.
        /// </summary>
        Variables GetSelected()
        {
            Object item = Items[SelectedIndex];

            if (item is Variable)
            {
                Variables temp = new Variables();
                temp.Add((Variable) item);
                return temp;
            }
            else
            {
                Variables temp = new Variables();
                temp.Add(SelectionList.Variables.WithCommonQuantity((Quantity) item));
                return temp;
            }
        }

        /// <summary>
        /// Gives option controls an empty collection instead of null when nothing is selected.
        /// </summary>
        Variables IVariableSelectorOptionsControl.OperateOn
        {
            get { return Variables ?? new Variables(); }
        }

        public VariableSelectionList SelectionList
        {
            get
            {
                return _selectionList;
            }
            
            set
            {
                if (!ReferenceEquals(_selectionList, value))
                {
                    // Unhooks from the old list before hooking the new one so only the current
                    // list drives this control, then rebuilds the rows from it.
                    if (_selectionList != null)
                        _selectionList.Events.Remove(this);
                
                    _selectionList = value;
                    
                    if (_selectionList != null)
                        _selectionList.Events.Add(this);
                    
                    UpdateAvailableList();
                }
            }
        }
            
        /// <summary>
        /// Unregisters from the selection list so it stops calling into a disposed control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (_selectionList != null)
                _selectionList.Events.Remove(this);

            base.Dispose(disposing);
        }

        /// <summary>
        /// A user commit becomes the list's selection; skipped while SetSelectedItem is writing
        /// SelectedIndex.
        /// </summary>
        protected override void OnSelectionChangeCommitted()
        {
            base.OnSelectionChangeCommitted();

            if (!_recursionPreventionOnSelectionChange.IsRecursive)
                _selectionList.SetSelection(this, Variables, AllowTransform);
        }

        /// <summary>
        /// Rejects commits of rows CanSelect refuses, such as group rows when replicates are not
        /// allowed, leaving the previous selection in place.
        /// </summary>
        protected override void CommitSelectionChange(ComboBoxDropDownListItem selectedItem)
        {
            if (CanSelect(selectedItem.ItemIndex))
                base.CommitSelectionChange(selectedItem);
        }
        
        public event EventHandler SelectionChanged;
        protected void OnSelectionChanged()
        {
            if (SelectionChanged != null) SelectionChanged(this, EventArgs.Empty);
        }
        /// <summary>
        /// The list's selection changed: reflect it in SelectedIndex first, then notify this
        /// control's subscribers.
        /// </summary>
        void VariableSelectionList.IEvents.SelectionChanged(Variable v)
        {
            SetSelectedItem();
            OnSelectionChanged();
        }
                         
        void SetSelectedItem()
        {
            _recursionPreventionOnSelectionChange.PreventRecursionOn
            (
                () =>
                {
                    Variables vars = SelectionList.SelectionFor(this);
                    // A single selected variable maps to its row; anything else starts at -1 (no
                    // row) unless a group row matches below.
                    int selectedIndex = vars.Count == 1 ? Items.IndexOf(vars[0]) : -1;

                    // A group row is chosen only when the selection holds every list variable of
                    // its common quantity; for a list with a and b under Q, selecting {a, b}
                    // selects Q's row, while {a} of a, b, c under Q stays -1.
                    if (AllowReplicates)
                    {
                        if (vars.Count > 1)
                        {
                            Quantity quantity = vars.CommonQuantity();

                            if (quantity != null)
                            {
                                if (vars.ContainsAll(SelectionList.Variables.WithCommonQuantity(quantity)))
                                    selectedIndex = Items.IndexOf(quantity);
                            }
                        }
                    }

                    SelectedIndex = selectedIndex;
                }
            );
        }
        
        void VariableSelectionList.IEvents.AvailableChanged()
        {
            UpdateAvailableList();
        }
        
        /// <summary>
        /// Rebuilds every row in order: optional None row, then for each variable its ancestor
        /// quantities not already present, then the variable itself, and finally restores the
        /// selected row.
        /// </summary>
        void UpdateAvailableList()
        {
            // Drawing and layout are suspended while many rows are cleared and added, then resumed
            // when the using blocks end.
            using (this.SuspendDrawing())
            using (this.SuspendLayouts(true))
            {
                Items.Clear();

                if (AllowNone)
                    Items.Add("");

                if (SelectionList != null)
                {
                    foreach (Variable v in SelectionList.Variables)
                    {
                        // Items.Contains stops a parent quantity shared by several variables from
                        // appearing more than once.
                        foreach (Quantity p in v.Quantity.IterateParents())
                        {
                            if (!Items.Contains(p))
                                Items.Add(p);
                        }

                        // With replicates allowed, a variable whose quantity is nested and has an
                        // automatically assigned name gets no row of its own and is reached
                        // through its group row; all other variables always get a row.
                        if (!AllowReplicates || !(v.Quantity.Parent != null /* nested */ && v.Quantity.NameIsAutoAssigned))
                            Items.Add(v);
                    }

                    // Clearing Items dropped the selection, so it is re-read from the list after
                    // the rows are rebuilt.
                    SetSelectedItem();                    
                }
            }
        }
        
        /// <summary>
        /// Paints one drop-down row: background, then either the None label or the tree text plus
        /// adornments.
        /// </summary>
        protected override void OnDrawItem(DrawComboBoxItemEventArgs e)
        {
            base.OnDrawItem(e);

            bool canSelect = CanSelect(e.ItemIndex);
            
            // Rows that cannot be selected never get the selected background, even under the
            // mouse.
            if (e.IsSelected && canSelect)
                e.PaintSelectedBackground();
            else
                e.PaintNormalBackground();

            // The None row shows italic "None" centred vertically, though its item is an empty
            // string.
            if (AllowNone && e.ItemIndex == 0)
            {
                using (Font italicFixedFont = new Font(e.TextFont, FontStyle.Italic))
                    e.Graphics.DrawText("None", italicFixedFont, e.Bounds.OffsetBy(0, (e.Bounds.Height - italicFixedFont.Height) / 2), e.TextColor, TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.PreserveGraphicsClipping | TextFormatFlags.PreserveGraphicsTranslateTransform);
            }
            else
            {
                // Rows that cannot be selected are drawn grey by PaintTree.
                Variable variable = VariableControlHelpers.PaintTree(e.Graphics, e.TextFont, e.TextColor, 0, Items, e.ItemIndex, e.Bounds, canSelect);
                
                if (canSelect)
                { 
                    Object item = Items[e.ItemIndex];
                    // A group row is adorned as the set of list variables sharing its quantity, so
                    // its icons and units describe the whole group.
                    VariableControlHelpers.PaintAdornments(e.Graphics, item is Variable ? (Variables) (Variable) item : new Variables { SelectionList.Variables.WithCommonQuantity((Quantity) item) }, e.Bounds,
                      /* showAllVariableScales */ false,
                      /* includeTransformDescription */ AllowTransform);
               }
            }
        }               

        /// <summary>
        /// With replicates allowed every row is selectable; otherwise only Variable rows and the
        /// None row at index 0.
        /// </summary>
        bool CanSelect(int i)
        {
            return AllowReplicates || GetItem(i) != null || AllowNone && i == 0;
        }
        
        Variable GetItem(int i)
        {
            return Items[i] as Variable;
        }
        
        /// <summary>
        /// Returns the row's quantity name; with replicates allowed, a nested variable's row is
        /// named after its parent quantity instead.
        /// </summary>
        string GetText(int itemIndex)
        {
            Object item = Items[itemIndex];
            Quantity quantity = item as Quantity;
            
            if (item is Variable)
            {
                quantity = ((Variable) item).Quantity;
            
                if (AllowReplicates)
                    if (quantity.Parent != null)
                        quantity = quantity.Parent;
            }
            
            return quantity.Name;
        }
        
        /// <summary>
        /// Draws the closed box's text: empty for no selection or None, otherwise the selected
        /// row's quantity FullName.
        /// </summary>
        protected override void OnPaintForeground(PaintEventArgs e)
        {                            
            string s;
        
            if (SelectedIndex == -1 || (SelectedIndex == 0 && AllowNone))
            {
                s = "";
            }
            else
            {
                Object item = Items[SelectedIndex];
                
                Quantity  quantity = item as Quantity;
                Variable variable = item as Variable;

                // A transformed variable shows the quantity of its underlying variable, not its
                // own.
                if (variable != null)
                    quantity = variable.IsTransformed ? variable.Transformed.UnderlyingVariable.Quantity : variable.Quantity;

                s = quantity.FullName;
            }               
            
            e.Graphics.DrawText(s, Font, EditorInputBounds, ForeColor, TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.PreserveGraphicsClipping | TextFormatFlags.PreserveGraphicsTranslateTransform);

            // Adornments for the current selection are drawn only when the control's Logic
            // supplies an editor area.
            IInputControlWithLabelLogic logic = Logic as IInputControlWithLabelLogic;
            
            if (logic != null)
            {
                Variables vars = Variables;

                if (vars != null && vars.Count > 0)
                {                  
                    Rectangle editorAreaRect = logic.EditorAreaBounds;

                    VariableControlHelpers.PaintAdornments(e.Graphics, vars, editorAreaRect, /* showAllVariableScales */ false, /* includeTransformDescription */ AllowTransform);
                }
            }
        }
        
    }

    /// <summary>
    /// Shared painting code for rows whose items are Variable or Quantity objects laid out as a
    /// tree by quantity depth.
    /// </summary>
    public static class VariableControlHelpers
    {
        public static readonly Color disabledForeground = Color.FromArgb(128, 128, 128);
        
        /// <summary>
        /// Each depth level shifts a row 18 pixels right; guide lines sit 8 pixels left of a
        /// level's text start.
        /// </summary>
        const int xTreeIndent    = 18;
        const int xTreeLineLength = 8;
        
        static readonly Font fontItalic = new Font("Segoe UI", 9F, FontStyle.Italic);

        const string missing = "missing";
        
        /// <summary>
        /// Draws one tree row starting at x and returns the row's Variable, or null for a group
        /// row.
        /// </summary>
        internal static Variable PaintTree(Graphics g, Font font, Color color, int x, System.Collections.IList /* Variable|Quantity */ list, int index, Rectangle bounds, bool canSelect)
        {
            int nextIndent = GetItemIndent(index + /* next item */ 1, list);                                                 

            Rectangle rect = new Rectangle(x, bounds.Top, bounds.Width - x, bounds.Height);

            Variable variable;            
            int indent;
            
            // indent is the number of ancestors of the row's quantity, so a top-level quantity has
            // 0.
            string text = DetermineItemIndent(list, index, out indent, out variable);

            // For each level 1 to indent, a full-height vertical line is drawn when a later row
            // continues that level before the tree returns to a shallower one.
            for (int i = 1; i <= indent; i++)
                if (HasItemAtIndent(index + 1, i, list))
                    g.DrawLine(Pens.LightGray, x + (i * xTreeIndent) - xTreeLineLength, rect.Top, x + (i * xTreeIndent) - xTreeLineLength, rect.Bottom);

            // Elbow connector for indent 2 with x 0: vertical from the top to mid-height at 28,
            // then horizontal from 28 to 36 where the text starts.
            if (indent > 0)
            {
                g.DrawLine(Pens.LightGray, x + (indent * xTreeIndent) - xTreeLineLength, rect.Top, x + (indent * xTreeIndent) - xTreeLineLength, rect.Top + rect.Height / 2);
                g.DrawLine(Pens.LightGray, x + (indent * xTreeIndent) - xTreeLineLength, rect.Top + rect.Height / 2, x + (indent * xTreeIndent), rect.Top + rect.Height / 2);
            }

            // When the next row is deeper, a 4-pixel stub at the bottom edge starts its guide
            // line.
            if (nextIndent > indent)
            {
                g.DrawLine(Pens.LightGray, x + (nextIndent * xTreeIndent) - xTreeLineLength, rect.Bottom - 4, x + (nextIndent * xTreeIndent) - xTreeLineLength, rect.Bottom);
            }

            // Text is shifted right by indent times 18 and centred vertically in the row.
            rect = new Rectangle(rect.X + indent * xTreeIndent, rect.Y, rect.Width - indent * xTreeIndent, rect.Height);
            g.DrawText(text, font, rect.OffsetBy(0, (rect.Height - font.Height) / 2), canSelect ? color : Color.Gray, TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.PreserveGraphicsClipping | TextFormatFlags.PreserveGraphicsTranslateTransform);                                

            return variable;
        }
        
        /// <summary>
        /// Depth of the row at itemIndex, or -1 past the end of the list, which the scanning loops
        /// use as their stop.
        /// </summary>
        internal static int GetItemIndent(int itemIndex, System.Collections.IList /* Variable|Quantity */ list)
        {
            if (itemIndex < list.Count)
            {
                int indent;
                Variable variable;
                
                DetermineItemIndent(list, itemIndex, out indent, out variable);
                
                return indent;
            }
            
            return -1;
        }
        
        /// <summary>
        /// Scans forward past deeper rows; true only if the first row not deeper is exactly at
        /// indent. For depths [2, 2, 1], asking about level 1 from the first row gives true;
        /// reaching the end gives -1 and so false.
        /// </summary>
        internal static bool HasItemAtIndent(int itemIndex, int indent, System.Collections.IList /* Variable|Quantity */ list)
        {
            int currIndent;
            
            do
            {
                currIndent = GetItemIndent(itemIndex++, list);
            }
            while (currIndent > indent);
            
            return currIndent == indent;
        }

        /// <summary>
        /// Uses the underlying variable's quantity for transformed variables so they sit at the
        /// same depth as the original.
        /// </summary>
        internal static string DetermineItemIndent(System.Collections.IList /* Variable|Quantity */ list, int itemIndex, out int indent, out Variable var)
        {
            Object item = list[itemIndex];
            Quantity  quantity = item as Quantity;
            var       = item as Variable;

            if (var != null)
                quantity = var.IsTransformed ? var.Transformed.UnderlyingVariable.Quantity : var.Quantity;
            
            indent = 0;
            // Counts ancestors by walking Parent links until null.
            for (Quantity parent = quantity.Parent; parent != null; parent = parent.Parent)
                indent++;
        
            return quantity.Name;
        }

        /// <summary>
        /// Yields the row's own variable, then the variables in the contiguous run of rows deeper
        /// than it; for [Q depth 0, a 1, b 1, R 0] at index 0 it yields a and b.
        /// </summary>
        internal static System.Collections.Generic.IEnumerable<Variable> GetNestedVariables(this System.Collections.IList /* Variable|Quantity */ list, int itemIndex)
        {            
            // return the item itself i.e. the variable selected by the user
          
            Object item = list[itemIndex];
            
            if (item is Variable)
                yield return (Variable) item;

            // now return any variables that may be nested within the group
          
            int i = itemIndex + 1;
            int currIndent = GetItemIndent(itemIndex, list);
                  
            // Stops at the first row at the same or shallower depth, or at the end, where
            // GetItemIndent returns -1.
            while (currIndent < GetItemIndent(i, list))
            {     
                item = list[i];
     
                if (item is Variable)
                    yield return (Variable) item;

                ++i;
            }
        }

        /// <summary>
        /// Draws right-aligned adornments within bounds; x counts pixels already used from the
        /// right edge so each later piece lands further left.
        /// </summary>
        internal static void PaintAdornments(Graphics g, Variables vars, Rectangle bounds, bool showAllVariableScales = false, bool includeTransformDescription = false)
        {
            Variable variable = (vars.Count == 1 ? vars[0] : null);
            
            // If any variable is missing, only the word "missing" is drawn and no icons or units.
            if (vars.Any(v => v.IsMissing))
            {
                TextRenderer.DrawText(g, missing, fontItalic, bounds, Color.FromArgb(0x808080), TextFormatFlags.NoPrefix | TextFormatFlags.Right | TextFormatFlags.SingleLine | TextFormatFlags.PreserveGraphicsClipping | TextFormatFlags.PreserveGraphicsTranslateTransform);
            }
            else            
            if (vars.Count >= 1)
            {                             
                const int padding = 3;                                           
                
                int x = 0;

                // Either one icon per distinct scale among the variables, or the single value that
                // vars.Single yields for the scale.
                if (showAllVariableScales)
                {
                    foreach (MeasurementScale s in vars.Unique(v => v.Scale))
                        PaintMeasurementScale(g, bounds, s, ref x);
                }
                else
                {
                    PaintMeasurementScale(g, bounds, vars.Single(v => v.Scale), ref x);
                }

                // The label-role icon appears only for a single variable that is its dataset's
                // Labels variable, taking 16 pixels plus padding.
                if (variable != null && variable.Dataset != null && variable == variable.Dataset.Labels)
                {
                    Icon icon = Properties.Resources.RoleLabel;
                    
                    x += 16 + padding;
                    g.DrawIconUnstretched(icon, new Rectangle(bounds.Right - x, bounds.Top + 1, icon.Width, icon.Height));
                }
     
                string adornments = "";

                // Function transforms are described as "f=" followed by the function, only when
                // requested and for a single transformed variable.
                if (includeTransformDescription && variable != null && variable.IsTransformed)
                {
                    FunctionTransformation functionTransform = variable.Transformed.Transform as FunctionTransformation;
                
                    if (functionTransform != null)
                        adornments = "f=" + functionTransform.Fn;
                }
            
                string units = vars.Single(v => v.Quantity.Units);
                
                if (!string.IsNullOrEmpty(units))
                    adornments = adornments.Append(units);
                
                if (!string.IsNullOrEmpty(adornments))
                {
                    // The text is drawn with bounds adjusted by -x on the right, so it is placed
                    // relative to the icons already drawn there.
                    g.DrawText(adornments, fontItalic, bounds.AdjustRight(-x), Color.FromArgb(0x808080), TextFormatFlags.NoPrefix | TextFormatFlags.Right | TextFormatFlags.SingleLine | TextFormatFlags.PreserveGraphicsClipping | TextFormatFlags.PreserveGraphicsTranslateTransform);
                }
            }
        }
        
        /// <summary>
        /// Draws the icon for a measurement scale at the right edge minus x and grows x; scales
        /// with no case here draw nothing and leave x unchanged.
        /// </summary>
        static void PaintMeasurementScale(Graphics g, Rectangle bounds, MeasurementScale measurementScale, ref int x)
        {
            const int padding = 3;

            Icon scaleIcon = null;
            
            switch (measurementScale)
            {
                case MeasurementScale.Nominal:
                    scaleIcon = Properties.Resources.MeasurementScaleNominal;
                    break;

                case MeasurementScale.Count:
                    scaleIcon = Properties.Resources.MeasurementScaleCount;
                    break;

                case MeasurementScale.Ordinal:
                    scaleIcon = Properties.Resources.MeasurementScaleOrdinal;
                    break;

                case MeasurementScale.Interval:
                    scaleIcon = Properties.Resources.MeasurementScaleInterval;
                    break;

                case MeasurementScale.Ratio:
                    scaleIcon = Properties.Resources.MeasurementScaleRatio;
                    break;
            }

            if (scaleIcon != null)
            {
                // With x 0 a 16-pixel icon is drawn at bounds.Right - 16 and x becomes 19, so the
                // next piece goes to its left.
                g.DrawIconUnstretched(scaleIcon, new Rectangle(bounds.Right - x - scaleIcon.Width, bounds.Top + 1, scaleIcon.Width, scaleIcon.Height));
                x += scaleIcon.Width + padding;
            }
        }
    }
}
