/*
 * Hosts a data-bound table inside a bordered panel, with optional add, remove, move-up and
 * move-down buttons placed above it and a label beside it. ResolveBindings must run before
 * CreateControls: it parses the bindings that CreateControls then hooks to the grid's data source,
 * visibility, enabled state, selection and reorder flag. The nested ColumnDefinition turns each
 * column description into one or more grid columns; a repeat-count binding rebuilds them whenever
 * the count changes. Selection changes keep the button states and the selection bindings up to
 * date. Measure and Arrange size the panel from its preferred height and put the buttons in a row
 * right-aligned just above it.
 */
#region -- using --

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using IxmeRa.Stdlib;
using IxmeRa.Stdlib.CodeGenerator;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Testing;
using IxmeRa.Stdlib.UI;

using IxmeRa.UI.Windows.Controls;
using IxmeRa.UI.Windows.Controls.Grids;
using IxmeRa.UI.Windows.Controls.Grids.Columns;
using IxmeRa.UI.Windows.Layouts;
using IxmeRa.UI.Windows.Properties;
using Resources = IxmeRa.UI.Windows.Properties.Resources;
using IxmeRa.UI.Windows.XML;
using IxmeRa.UI.Windows.XML.Elements;

#endregion

namespace IxmeRa.UI.Windows.Elements
{
    /// <summary>
    /// A grid element
    /// </summary>
    public class GridElement : Element
    {
        /// <summary>
        /// The Parameter numbers 1 to 9 follow the order of the matching arguments of the
        /// ten-argument constructor, after the definition.
        /// </summary>
        [Parameter(1)]
        protected Expression       _visibleExpression;

        [Parameter(2)]
        protected Expression       _enabledExpression;

        [Parameter(3)]
        protected Expression       _valueExpression;

        [Parameter(4)]
        protected Expression       _allowReorderExpression;

        [Parameter(5)]
        protected Expression       _selectedExpression;

        [Parameter(6)]
        protected MethodExpression _changedExpression;

        [Parameter(7)]
        protected MethodExpression _addExpression;

        [Parameter(8)]
        protected MethodExpression _removeExpression;

        [Parameter(9)]
        protected Expression _selectionExpression;

        /// <summary>
        /// Last preferred grid height seen by PreferredSizeChanged; CreateControls resets it to -1
        /// so the first size report differs from it.
        /// </summary>
        private int height;

        protected DataGridControl _gridControl;
        /// <summary>
        /// One entry per column description; each may produce several grid columns.
        /// </summary>
        private ColumnDefinition[] _columns;

        private PanelControlWithActiveBorder _panel;

        private ButtonControl _buttonUp;
        private ButtonControl _buttonDown;
        private ButtonControl _buttonAdd;
        private ButtonControl _buttonRemove;

        /// <summary>
        /// Takes already-parsed expressions in the same order as the Parameter numbers on the
        /// fields, so no ResolveBindings pass is needed to fill them.
        /// </summary>
        public GridElement(GridDefinition  definition,
                           Expression      visible,
                           Expression      enabled,
                           Expression      value,
                           Expression      allowReorder,
                           Expression      selected,
                           MethodExpression changed,
                           MethodExpression add,
                           MethodExpression remove,
                           Expression       selection)
            : base( definition )
        {
            _visibleExpression      = visible;
            _enabledExpression      = enabled;
            _valueExpression        = value;
            _allowReorderExpression = allowReorder;
            _selectedExpression     = selected;
            _changedExpression      = changed;
            _addExpression          = add;
            _removeExpression       = remove;
            _selectionExpression    = selection;
        }

        public GridElement(LayoutElement elements, GridDefinition definition)
            :  base( elements, definition)
        {     // need to do this in the constructor so the elements are seen by the generator
            Columns = ((IEnumerable<GridDefinition.GridColumnDefinition>)Definition.ColumnsDefinition).Select
                (delegate(GridDefinition.GridColumnDefinition colxml) { return new ColumnDefinition(this, colxml); }).ToArray();
        }

        public GridDefinition Definition
        {
            get { return (GridDefinition)_definition; }
        }

        protected internal override void ResolveBindings(Expression expression)
        {
            base.ResolveBindings(expression);

            // The value binding is parsed first because allowReorder, selected, changed, add and
            // remove are parsed relative to it, not to the element's own expression.
            _valueExpression        = expression.ParseOrNull(Definition.ValueBinding);
            _allowReorderExpression = _valueExpression.ParseOrNull(Definition.AllowReorderBinding);
            _selectedExpression     = _valueExpression.ParseOrNull(Definition.SelectedBinding);
            _changedExpression      = _valueExpression.ParseMethodOrNull(Definition.ChangedBinding);
            _addExpression          = _valueExpression.ParseMethodOrNull(Definition.AddBinding);
            _removeExpression       = _valueExpression.ParseMethodOrNull(Definition.RemoveBinding);
            // Columns resolve their repeat and visibility bindings against the element's
            // expression, not against the value expression.
            _columns.ForEach( delegate(ColumnDefinition column) { column.ResolveBindings(expression); } );

            _visibleExpression   = expression.ParseOrNull(Definition.VisibleBinding);
            _enabledExpression   = expression.ParseOrNull(Definition.EnabledBinding);
            _selectionExpression = expression.ParseOrNull(Definition.SelectionBinding);
        }

        protected internal override void CreateControls()
        {
            CreateLabel(Definition);

            // The panel takes the tab index ahead of the buttons, which are numbered later from
            // the same counter.
            Add( _panel =new PanelControlWithActiveBorder
                {
                    BackColor               = SystemColors.ControlDark,
                    ForeColor               = Color.FromArgb(212,214,217),
                    Padding                 = new Padding(1),
                    Margin                  = new Padding(1,0,1,0),
                    UseVisualThemeForBackground = false,
                    UseVisualThemeForForeground = false,
                    TabIndex                = iTabIndex++,
                    TabStop                 = true
                }, true);
            // Row reordering starts off and is switched on only by GetAllowReorderBinding.
            // Additions, deletions and the row limit come straight from the definition.
            _panel.ContentControl 
                            = _gridControl
                            = new DataGridControl
                {
                    AllowRowReorder               = false,
                    DeleteKeyRemovesRow           = Definition.DeleteRemovesRow,
                    NoAdditions                   = !Definition.AllowAdd,
                    NoDeletions                   = !Definition.AllowRemove,
                    MaximumRows                   = Definition.MaxItems,
                    ShowSelectionWhenFocussedOnly = Definition.ShowSelectionWhenFocussedOnly,
                    Name                          = Definition.Id
                };

            // Columns must exist before the value binding assigns the data source, so both happen
            // inside one layout suspension.
            using( _gridControl.SuspendLayouts())
            {
                _columns.ForEach( delegate(ColumnDefinition column) { column.CreateColumns( _valueExpression ); });
                if( _valueExpression != null)
                {
                    Bind<object>( _valueExpression, GetValueBinding );
                }
                if( _visibleExpression != null)
                {
                    Bind<bool>( _visibleExpression, GetVisibleBinding );
                }
                if( _enabledExpression != null)
                {
                    Bind<bool>( _enabledExpression, GetEnabledBinding );
                }
            }
            if( _changedExpression != null)
            {
                _gridControl.ObjectChanged += InvokeChangedMethod;
            }
            if( _selectionExpression != null)
            {
                Bind<object>( _selectionExpression, GetSelectionBinding );
            }
            // SetSelectionBinding serves both bindings, so it is attached when either one is
            // present.
            if( _selectedExpression != null || _selectionExpression != null)
            {
                _gridControl.SelectionChanged += SetSelectionBinding;
            }
            _gridControl.DataError             += OnGridOnDataError;
            _gridControl.ActiveCellChanged     += OnGridOnActiveCellChanged;
            _gridControl.LostFocus             += OnHandler;
            _gridControl.PreferredSizeChanged  += PreferredSizeChanged;
            _gridControl.BeforeLayout          += _gridControl_BeforeLayout;
            // Reset so the next PreferredSizeChanged always counts as a change and triggers a
            // relayout.
            height                              = -1;
            if( Definition.AllowAdd)
            {
                Add(_buttonAdd    = CreateButton(Resources.Add, "Add new", _buttonAdd_Click), true);
            }
            if( Definition.AllowRemove)
            {
                Add(_buttonRemove = CreateButton(Resources.Remove, "Remove selected", _buttonRemove_Click), true);
            }
            if( _allowReorderExpression != null)
            {
                Add(_buttonUp     = CreateButton(Resources.ArrowUpGlyph, "Move category up", _buttonUp_Click), true);
                Add(_buttonDown   = CreateButton(Resources.ArrowDownGlyph, "Move category down", _buttonDown_Click), true);
                Bind<bool>( _allowReorderExpression, GetAllowReorderBinding );
            }
            // Button states depend on the selection, so they are refreshed on every selection
            // change whenever any button can exist.
            if( _allowReorderExpression != null || Definition.AllowAdd || Definition.AllowRemove)
            {
                _gridControl.SelectionChanged  += OnSelectionChanged;
            }
            // Sets the initial enabled state before any selection event has fired.
            SetButtonStates();
        }

        public override void Dispose()
        {
            // The data source is detached before the base disposal, so the grid no longer refers
            // to the bound list.
            if( _gridControl != null)
            {
                _gridControl.DataSource = null;
            }
            base.Dispose();
        }

        /// <summary>
        /// Relayout happens only when the preferred height actually changes; for example, a report
        /// of 120 after 120 does nothing, and 140 after 120 stores 140 and invalidates layout.
        /// </summary>
        private void PreferredSizeChanged(object sender, EventArgs e)
        {
            int h = _gridControl.PreferredSize.Height;
            if( height != h)
            {
                height = h;
                InvalidateLayout();
            }
        }

        private void _gridControl_BeforeLayout(object sender, EventArgs e)
        {
            // Any queued layout of the root container is flushed before the grid lays itself out.
            RootContainer.ForceQueuedLayout();
        }

        private const int _buttonGap = 2;

        /// <summary>
        /// Builds a flat 19 by 19 button scaled from 96 DPI. It takes the next shared tab index and
        /// shows the given text as its screen tip.
        /// </summary>
        private static ButtonControl CreateButton(Bitmap image, string screenTip, EventHandler click)
        {
            var b = new ButtonControl();
            b.Size          = IxmeRa.Stdlib.UI.UI.ScaleFrom96DPI(new Size(19, 19));
            b.FlatStyle     = Elegant.Ui.FlatStyle.Flat;
            b.DefaultSmallImage = image;
            b.ImageAlign    = ContentAlignment.MiddleCenter;
            b.TabIndex      = iTabIndex++;
            b.TabStop       = true;
            b.Click        += click;
            b.ScreenTip.Text= screenTip;
            return b;
        }

        private void InvokeChangedMethod(DataGridControl.Column c, object o)
        {
            // The column that changed is ignored; the changed method gets only the row object.
            _ = _changedExpression.Invoke(o);
        }

        /// <summary>
        /// When a selection binding exists, it receives a value only when exactly one row is
        /// selected; with none or several selected, it keeps its last value. In that case the
        /// selected binding is not written, even if it is also bound. Otherwise the selected
        /// binding receives the whole selection collection.
        /// </summary>
        private void SetSelectionBinding(object sender, EventArgs e)
        {
            if( _selectionExpression != null)
            {
                if( _gridControl.Selection.Count == 1)
                {
                    _selectionExpression.Value = _gridControl.Selection[0];
                }
                return;
            }
            _selectedExpression.Value = _gridControl.Selection;
        }

        [Include]
        public ColumnDefinition[] Columns
        {
            // The setter links every column back to this grid, so CreateColumns and the bindings
            // can reach _gridControl.
            get => _columns;
            set {
                _columns = value;
                if( _columns != null)
                {
                    _columns.ForEach( delegate(ColumnDefinition column) { column._grid = this; });
                }
            }
        }

        private void SetButtonStates()
        {
            if( _buttonAdd != null)
            {
                // Add is enabled only with exactly one row selected and the active cell not on the
                // grid's addition row.
                _buttonAdd.Enabled = _gridControl.Selection.Count == 1
                                     && !_gridControl.IsAdditionRow(_gridControl.ActiveCell.Row);
            }
            if( _buttonRemove != null)
            {
                // Remove needs exactly one selected row. The list must also hold more than one row
                // unless AllowRemoveAll is set, so by default the last row cannot be removed.
                _buttonRemove.Enabled = (Definition.AllowRemoveAll || _gridControl.ListCount > 1)
                                        && _gridControl.Selection.Count == 1;
            }
            if( _buttonUp != null)
            {
                // Up needs a single selected row that is not first. For example, in a three-row
                // list with index 2 selected, up is enabled and down is not, because 2 is not less
                // than 3 - 1.
                _buttonUp.Enabled = _gridControl.Selection.Count == 1
                                    && _gridControl.ListIndexOf(_gridControl.Selection[0]) > 0;
            }
            if( _buttonDown != null)
            {
                _buttonDown.Enabled = _gridControl.Selection.Count == 1
                                      && _gridControl.ListIndexOf(_gridControl.Selection[0]) < _gridControl.ListCount - 1;
            }
        }

        private void _buttonDown_Click(object sender, EventArgs e)
        {
            // Focus goes back to the grid after the move, because clicking the button took it
            // away.
            _gridControl.MoveSelectedRowsDown();
            _gridControl.Focus();
        }

        private void _buttonUp_Click(object sender, EventArgs e)
        {
            _gridControl.MoveSelectedRowsUp();
            _gridControl.Focus();
        }

        private void GetSelectionBinding(object o)
        {
            // A null value leaves the selection unchanged. A value that is not in the list falls
            // back to selecting the first row.
            if( o != null)
            {
                if( _gridControl.ListContains(o))
                    _gridControl.Select(o);
                else
                    SelectFirstItem();
            }
        }

        private void SelectFirstItem()
        {
            // An empty list leaves nothing selected.
            if( _gridControl.ListCount > 0)
            {
                _gridControl.Select( _gridControl[0]);
            }
        }

        private void GetValueBinding(object value)
        {
            // Assigning the data source is what fills the grid. With AlwaysSelection, the first
            // row is selected when none is, and the layout is invalidated because the row count
            // may have changed the height.
            _gridControl.DataSource = value;
            if( Definition.AlwaysSelection && _gridControl.Selection.Count == 0)
                SelectFirstItem();
            InvalidateLayout();
        }

        private void GetEnabledBinding(bool value)
        {
            // Enabling the panel rather than the grid also covers its border.
            _panel.Enabled = value;
        }

        private void GetVisibleBinding(bool value)
        {
            Visible = value;
        }

        private void GetAllowReorderBinding(bool value)
        {
            // The reorder flag and the visibility of both arrow buttons always change together.
            // The layout is invalidated because Arrange places only visible arrow buttons.
            _gridControl.AllowRowReorder = _buttonUp.Visible 
                                         = _buttonDown.Visible = value;
            InvalidateLayout();
        }

        private void OnSelectionChanged(object sender, EventArgs e)
        {
            SetButtonStates();
        }

        private void OnHandler(object sender, EventArgs e)
        {
            // Losing focus clears any error shown on this element, as does a change of active cell
            // below.
            RootContainer.ClearExceptionOn(this);
        }

        private void OnGridOnActiveCellChanged(object sender, GridControl.Cell.Range.ChangedEventArgs e)
        {
            RootContainer.ClearExceptionOn(this);
        }

        private void OnGridOnDataError(object o, GridControl.DataErrorEventArgs args)
        {
            // The error is shown on the element and the event is cancelled, so the grid does not
            // handle it further.
            RootContainer.ShowExceptionOn( this, args.Exception);
            args.Cancel = true;
        }

        private void _buttonAdd_Click(object sender, EventArgs e)
        {
            AddNew();
        }

        private void _buttonRemove_Click(object sender, EventArgs e)
        {
            RemoveSelected();
        }

        /// <summary>
        /// Add a new row to the grid
        /// </summary>
        public void AddNew()
        {
            // Focus is taken first so the grid is active for the new row.
            _gridControl.Focus();
            if( _addExpression != null)
            {
                // A bound add method gets the first selected item and replaces the grid's own
                // AddRow. This reads Selection[0], so at least one row must be selected; the Add
                // button is enabled only with exactly one. A non-void result is handed to the
                // application's action handling.
                object o = _addExpression.Invoke(_gridControl.Selection[0]);
                if( _addExpression.Method.ReturnType != typeof(void))
                {
                    ApplicationBase.Instance.ProcessActionResult(o);
                }
                return;
            }
            _gridControl.AddRow();
        }

        /// <summary>
        /// Remove the selected row from the grid
        /// </summary>
        public void RemoveSelected()
        {
            _gridControl.Focus();
            if( _removeExpression != null)
            {
                // A bound remove method gets only the first selected item and its result is
                // discarded; without one, the grid removes its selected rows itself.
                _ = _removeExpression.Invoke(_gridControl.Selection[0]);
                return;
            }
            _gridControl.RemoveSelected();
        }

        protected internal override Size Measure(LayoutArgs layout, bool resized)
        {
            // Measuring is repeated only when required or after a resize. The panel height is 2
            // plus either the fixed Height or the grid's preferred height for the available width,
            // capped at MaxHeight. For example, with Height 0, MaxHeight 200 and a preferred
            // height of 150, the result is 152; a preferred height of 300 gives 202. When there is
            // no label but there are buttons, a scaled 23 pixels is reserved for the button row.
            if( _requiresMeasure || resized)
            {
                _measuredSize = layout.MeasureWithLabel(_labelControl,
                                _panel, -1, LayoutArgs.SizeSpecification.Fill,
                                                        2 + (Definition.Height > 0
                                                             ? Definition.Height
                                                             : Math.Min(Definition.MaxHeight, _gridControl.GetPreferredSize(new Size( layout.Bounds.Width- layout.LeftMargin-2,int.MaxValue)).Height)),
                                                        Definition.Height > 0,
                                                        _labelControl == null && (_buttonUp != null || _buttonAdd != null || _buttonRemove != null) ? IxmeRa.Stdlib.UI.UI.ScaleFrom96DPI(23) : 0);

            }
            return base.Measure(layout, resized);
        }

        protected internal override bool Arrange(LayoutArgs layout)
        {
            // The panel is placed only when the base arrange reports true. The buttons are
            // positioned in every case, from the panel's current top.
            bool b = base.Arrange(layout);
            if( b)
            {
                layout.ArrangeWithLabel(_labelControl,
                                        _panel, 0, _labelControl == null && (_buttonUp != null || _buttonAdd != null || _buttonRemove != null) ? IxmeRa.Stdlib.UI.UI.ScaleFrom96DPI(23) : 0);
            }
            int right = layout.Bounds.Right;
            // Buttons sit a scaled 21 pixels above the panel's top edge, inside the space reserved
            // in Measure.
            int y     = _panel.Top - IxmeRa.Stdlib.UI.UI.ScaleFrom96DPI(21);
            // Buttons are laid out right to left: down, up, remove, add, which reads add, remove,
            // up, down from the left. Each step moves the edge left by width plus gap. For
            // example, with a right edge of 500 and a width of 19, down lands at x 481 and up at x
            // 460, leaving a 2-pixel gap.
            if( _buttonUp != null && _buttonDown != null)
            {
                if( _buttonDown.Visible)
                {
                    right -= _buttonDown.Width + _buttonGap;
                    _buttonDown.Location = new Point(right+_buttonGap, y);
                }
                if( _buttonUp.Visible)
                {
                    right -= _buttonUp.Width + _buttonGap;
                    _buttonUp.Location = new Point(right+_buttonGap, y);
                }
            }
            if( _buttonRemove != null)
            {
                right -= _buttonRemove.Width + _buttonGap;
                _buttonRemove.Location = new Point(right+_buttonGap, y);
            }
            if( _buttonAdd != null)
            {
                right -= _buttonAdd.Width + _buttonGap;
                _buttonAdd.Location    = new Point(right+_buttonGap, y);
            }

            return b;
        }

        public override int ProportionalHeight
        {
            get
            {
                // With proportional scaling, the definition's Height acts as this element's
                // proportional weight instead of the base value.
                if( Definition.HeightScale == HeightScale.proportional)
                {
                    return Definition.Height;
                }
                return base.ProportionalHeight;
            }
        }

        /// <summary>
        /// Defines a column in a grid
        /// </summary>
        public class ColumnDefinition
        {
            /// <summary>
            /// Every grid column made from this description; there is more than one when a repeat
            /// count is bound. Used to remove columns and to toggle their visibility.
            /// </summary>
            readonly List<DataGridControl.Column> _columns = new List<DataGridControl.Column>();

            /// <summary>
            /// Parameter numbers 0 to 2 follow the argument order of the three-argument
            /// constructor.
            /// </summary>
            [Parameter(0)]
            protected readonly GridDefinition.GridColumnDefinition _colxml;

            protected internal GridElement _grid;

            [Parameter(2)]
            protected Expression _repeatExpression;

            [Parameter(1)]
            protected Expression _visibleExpression;

            /// <summary>
            /// Used by the grid's constructor; the Columns setter assigns the grid again.
            /// </summary>
            public ColumnDefinition(GridElement grid, GridDefinition.GridColumnDefinition colxml)
            {
                _colxml = colxml;
                _grid   = grid;
            }

            public ColumnDefinition(GridDefinition.GridColumnDefinition  definition,
                                    Expression      visible,
                                    Expression      repeatCount)
            {
                _colxml             = definition;
                _visibleExpression  = visible;
                _repeatExpression   = repeatCount;
            }

            public void ResolveBindings(Expression expression)
            {
                _repeatExpression   = expression.ParseOrNull(_colxml.RepeatProperty);
                _visibleExpression  = expression.ParseOrNull(_colxml.VisibleBinding);
            }

            public void CreateColumns(Expression e)
            {
                // Without a repeat binding, exactly one column is made. Otherwise a new set is
                // built each time the bound count is delivered.
                if( _repeatExpression == null)
                {
                    AddColumn(e);
                }
                else
                    _grid.Bind<int>( _repeatExpression, i => CreateRepeatingColumns( i, e) );
            }

            private void CreateRepeatingColumns(int value, Expression e)
            {
                // Earlier repeated columns are removed before the new count is built, so the grid
                // never holds two sets.
                using( _grid._gridControl.SuspendLayouts())
                {
                    foreach( DataGridControl.Column column in _columns)
                    {
                        _grid._gridControl.RemoveColumn(column);
                    }
                    _columns.Clear();
                    // The title is parsed as an expression here; when it yields a string array,
                    // entry i names column i.
                    Expression r = e.ParseOrNull( _colxml.Title);
                    string[] sizingTitles = r?.Value as string[];
                    for( int i=0; i<value;i++)
                    {
                        var column = AddColumn(e);
                        column.ArrayIndex = i;
                        // This name replaces the title that AddColumn set. With no array, a count
                        // of 3 gives " #1", " #2" and " #3".
                        column.Name       = sizingTitles == null
                                          ? $" #{i+1}" : sizingTitles[i];
                    }
                }
            }

            private DataGridControl.Column AddColumn(Expression value)
            {
                DataGridControl.Column     column;

                // Maps the description's type to a grid column class; a type with no case throws
                // NotSupportedException.
                switch( _colxml.Type)
                {
                    case GridDefinition.GridColumnDefinition.Types.numeric:
                    case GridDefinition.GridColumnDefinition.Types.numericorpercent:
                    case GridDefinition.GridColumnDefinition.Types.percent:
                        // All three numeric types share one column class; percent alone forces
                        // percentages, and numericorpercent only allows them.
                        column = new NumericDataGridColumn
                                  {
                                      Alignment       = _colxml.Align,
                                      HeaderAlignment = _colxml.HeaderAlign,
                                      AllowPercent    = _colxml.Type == GridDefinition.GridColumnDefinition.Types.numericorpercent,
                                      AllowNegative   = _colxml.AllowNegative,
                                      AlwaysPercent   = _colxml.Type == GridDefinition.GridColumnDefinition.Types.percent,
                                      DisplayFormat   = _colxml.Format
                                  };
                        break;

                    case GridDefinition.GridColumnDefinition.Types.numericlist:
                        column = new NumericListDataGridColumn
                                  {
                                      Alignment       = _colxml.Align,
                                      HeaderAlignment = _colxml.HeaderAlign,
                                      DisplayFormat   = _colxml.Format
                                  };
                        break;

                    case GridDefinition.GridColumnDefinition.Types.date:
                        column = new DateTimeDataGridColumn
                            {
                                HeaderAlignment = _colxml.HeaderAlign
                            };
                        break;

                    case GridDefinition.GridColumnDefinition.Types.popup:
                        // The editor control's type name is looked up and instantiated by
                        // reflection; the result is asserted to be non-null. This case needs the
                        // description to be a PopupColumnDefinition.
                        PopupControlContent
                                  popup  = (PopupControlContent) Reflection.CreateInstance(TypeLookup.Find(((GridDefinition.PopupColumnDefinition) _colxml).EditorControl));
                        Verify.Assert(popup != null);
                        column = new PopupDataGridColumn
                            {
                                HeaderAlignment = _colxml.HeaderAlign,
                                PopupControl    = popup
                            };
                        break;
                    case GridDefinition.GridColumnDefinition.Types.numericCombo:
                        // Numeric combo columns are right-aligned and get their item list per
                        // edited row from OnQueryCanEdit.
                        column = new ComboDataGridColumn
                            {
                                HeaderAlignment = _colxml.HeaderAlign,
                                Alignment       = HorizontalAlignment.Right,
                            };
                        ((ComboDataGridColumn)column).DetermineEdit += OnQueryCanEdit;
                        break;

                    case GridDefinition.GridColumnDefinition.Types.list:
                        column = new DropDownDataGridColumn
                            {
                                HeaderAlignment = _colxml.HeaderAlign,
                                AutoAddEnums                  = true
                            };
                        break;

                    case GridDefinition.GridColumnDefinition.Types.text:
                        column = new TextDataGridColumn
                            {
                                HeaderAlignment = _colxml.HeaderAlign,
                                MaxLength               = _colxml.MaxLength
                            };
                        break;


                    case GridDefinition.GridColumnDefinition.Types.checkbox:
                        // This case needs a CheckboxGridColumnDefinition; AllowSelectAll shows a
                        // select-all checkbox in the header.
                        column = new CheckboxDataGridColumn
                            {
                                HeaderAlignment = _colxml.HeaderAlign,
                                ShowHeaderCheckbox = ((GridDefinition.CheckboxGridColumnDefinition)_colxml).AllowSelectAll
                            };
                        break;

                    default:
                        throw new NotSupportedException();
                }

                SetColumnTitle( column, _colxml.Title, value);
                column.Tooltip            = _colxml.ScreenTip;
                column.TooltipTitle       = _colxml.ScreenTipCaption;
                column.ForceReadOnly      = _colxml.ReadOnly;
                column.ForceReadOnlyProperty = _colxml.ReadOnlyProperty;
                column.DataMember         = _colxml.Value;
                column.MinimumWidth       = _colxml.MinWidth;
                // A positive Width gives a fixed weight; otherwise the column shares the remaining
                // width by FillWeight.
                if( _colxml.Width > 0)
                    column.FixedWeight    = _colxml.Width;
                else
                    column.FillWeight         = _colxml.FillWeight;
                _grid._gridControl.AddColumn(column, _colxml.Fixed);
                _columns.Add(column);
                // Visibility is bound for each column created, so every repeated column follows
                // the same binding.
                if( _visibleExpression != null)
                {
                    _grid.Bind<bool>( _visibleExpression, GetVisibleBinding );
                }

                return column;
            }

            private void SetColumnTitle(DataGridControl.Column c, string label, Expression value)
            {
                // The label is substituted from the value expression, and the callback substitutes
                // it again and retitles the column whenever it changes.
                SetColumnTitle(c, value.Substitute(label, delegate(object a, EventArgs b) { SetColumnTitle(c,value.Substitute(label)); }));
            }

            private void SetColumnTitle(DataGridControl.Column c, string text)
            {
                // Required columns get the required indicator appended to their title.
                c.Name = text
                       + (_colxml.Required ? RequiredIndicator : "" );
            }

            private System.Collections.IEnumerable OnQueryCanEdit(object sender, ComboDataGridColumn.DetermineEditEventArgs e)
            {
                // The combo's items are read by reflection from the ItemsProperty of the row
                // object being edited.
                return (System.Collections.IEnumerable)Reflection.Get(e.oEditing, _colxml.ItemsProperty);
            }

            private void GetVisibleBinding(bool value)
            {
                // All columns from this description are shown or hidden together under one layout
                // suspension.
                using( _grid._gridControl.SuspendLayouts())
                {
                    foreach( DataGridControl.Column column in _columns)
                    {
                        column.Visible = value;
                    }
                }
            }
        }
    }
}
