	/*
	 * Binds a spreadsheet-like grid to a list: the data source is resolved to an IList, each item
	 * becomes a row, and Column objects read and write the item values for their cells. When the
	 * list allows new items, a trailing addition row appears; activating it creates an item
	 * through IBindingList.AddNew, and that item is removed again if the user leaves its row
	 * before storing a value. A selection of row objects follows the active cell, and rows can be
	 * reordered by dragging. Layout assigns column widths for each header line, and list change
	 * events cause a new layout except while the grid moves rows itself.
	 */
	namespace IxmeRa.Stdlib.Controls.Grids {
		using System;
		using System.Collections;
		using System.Collections.Generic;
		using System.ComponentModel;
		using System.Drawing;
		using System.Windows.Forms;

		using Elegant.Ui;
		using IxmeRa.Stdlib;
		using IxmeRa.Stdlib.Controls;
		using IxmeRa.Stdlib.Collections;

		/// <summary>
		/// Represents a spreadsheet-like control intended for flexible data entry.
		/// <see cref="DataGridControl"/>
		/// </summary>
		[ComplexBindingProperties("DataSource", "DataSourceMember")]
		public partial class DataGridControl: GridControl {
			/// <summary>
			/// Starts with one header row at the default height and no row headers, turns off range
			/// selection and active cells in headers, then sizes the rows for a list that is not
			/// yet bound.
			/// </summary>
			public DataGridControl() {
				fAllowSelection = false;
				fAllowActiveCellInHeaders = false;

				penGrid = new Pen(Color.FromArgb(212,214,217));
				
				Rows.CountHeaders = 1;
				Columns.CountHeaders = 0;
				Rows[-1] = DefaultRowHeight;

				LayoutChanged();
			}

			public bool AutoHeight { get; set; }
		
			static int _hDefaultRow;
			/// <summary>
			/// 21 pixels at 96 DPI, scaled once and cached; 0 in the field means it has not been
			/// computed yet.
			/// </summary>
			private static int DefaultRowHeight {
				get { if (_hDefaultRow == 0) _hDefaultRow = UI.ScaleFrom96DPI(21); return _hDefaultRow; }
			}

			/// <summary>
			/// Height of the vertical end caps on the drop marker drawn while dragging rows; half
			/// is drawn above the line and half below.
			/// </summary>
			const int dropCaretCapHeight = 16;
			static readonly Glyph glyphSelected = SkinManager.GetGlyph("ComboBoxDropDownList.ListItem.Selection");
			static readonly Glyph glyphHovered = SkinManager.GetGlyph("ComboBoxDropDownList.Hovered.Background");
			static readonly Pen penDrop = new Pen(new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Percent50, Color.DarkGray), 3);

			bool fAutoAdd = true;
			internal static Brush brNonActivateCellBackground = IxmeRa.Stdlib.Paint.CreateBrush(SystemColors.Window);

			int _maximumRows = int.MaxValue;

			bool fNoAdditions;
			bool fNoDeletions;
			
			bool fAllowRowSelection;

			bool _readOnly;

			CanRemoveItemHandler _queryCanRemoveItem;
			ObjectChangedHandler _objectChanged;
			FetchValueHandler _fetchValue;
			StoreValueHandler _storeValue;
			ValidateValueHandler _validateValue;

			object oDataSource;
			string strDataMember;

			/// <summary>
			/// Set while MoveRow edits the list, so the list's own change events cause no new
			/// layout or selection resync partway through the move.
			/// </summary>
			bool _changingList;

			bool fStartedDrag;
			/// <summary>
			/// A press on a row arms a drag, which starts once the pointer moves more than a pixel
			/// or when the drag timer fires.
			/// </summary>
			bool dragStartPending;

			Cell.Range crDragStart;
			Cell.Range crDragCurrent;

			Point ptStart;

			EventHandler _preferredSizeChanged;
			AddContextMenuCommandsHandler _addContextMenuCommands;
			EventHandler _selectionChanged;
			
			/// <summary>
			/// Row object that was active, used after a list reset to find that item's new index
			/// and move the active cell there.
			/// </summary>
			object _activeRow;
			bool _addingNew;
			System.Collections.IList _list;

			public Pen penBorder = new Pen(Color.FromArgb(80,80,80), 2);

			/// <summary>
			/// Static, so one timer is shared by every grid.
			/// </summary>
			static readonly Timer timerDrag = new Timer();

			Column colMouseOver;
			Column colMousePressed;
			/// <summary>
			/// Item created by AddNew for the addition row and not yet given a value. It is removed
			/// if the user leaves its row, and the marker is cleared once a value is stored into
			/// it.
			/// </summary>
			object oNewToRollback;
			/// <summary>
			/// Number of stacked header lines, the highest header row index plus one; above 1, each
			/// list item spans several lines.
			/// </summary>
			int cRowsPerItem;

			bool fAllowRowReorder = true;

			public delegate void AddContextMenuCommandsHandler(UI.ContextMenu cm);
			public delegate bool CanRemoveItemHandler(object o);
			public delegate object FetchValueHandler(Column col, object o, int r);
			public delegate void ObjectChangedHandler(Column c, object o);
			public delegate void StoreValueHandler(Column col, object o, int r, object oValue);
			public delegate Cell.Error ValidateValueHandler(Cell.Range cr, Column col, object o, int colOffset);

			public bool ShowColumnHeaders {
				// The header row height doubles as the visibility flag.
				get { return Rows[-1] > 0; }
				set {
					Rows[-1] = value ? DefaultRowHeight : 0;
					PerformLayout(this, null);
				}
			}

			public bool AllowRowSelection {
				get { return fAllowRowSelection; }
				set { fAllowRowSelection = value; }
			}

			/// <summary>
			/// The addition row is the last row and exists only while inserting is allowed; e.g.
			/// with 5 items and no pending item, Rows.Count is 6 and row 5 is the addition row.
			/// </summary>
			public bool IsAdditionRow(int r) { return AllowInsertRows && r == Rows.Count - 1; }

			/// <summary>
			/// Rows past the end of the list, such as the addition row, give null.
			/// </summary>
			public object this[int r] {
				get { return r < ListCount ? _list[r] : null; }
			}

			public bool ReadOnly {
				get { return _readOnly; }
				set {
					_readOnly = value;
					if (value) EditCellEnd(false);
					Invalidate();
				}
			}

			public void AddRow() {
				// Starts in the row-header column of the last row and moves right to the first
				// cell that can be activated.
				ActiveCell = Cells(-1, Rows.Count - 1).MoveTo(new Cell.Range.IsValidCellPredicate(CanActivate), ActiveCellRange, +1, 0);
			}

			/// <summary>
			/// On change, repaints the headers of both the old and the new column so the hover
			/// state is redrawn; MousePressedColumn works the same way.
			/// </summary>
			protected IxmeRa.Stdlib.Controls.Grids.DataGridControl.Column MouseOverColumn {
				get { return colMouseOver; }
				set {
					if (colMouseOver != value) {
						if (colMouseOver != null) colMouseOver.InvalidateHeader();
						colMouseOver = value;
						if (value != null) value.InvalidateHeader();
					}
				}
			}

			protected IxmeRa.Stdlib.Controls.Grids.DataGridControl.Column MousePressedColumn {
				get { return colMousePressed; }
				set {
					if (colMousePressed != value) {
						if (colMousePressed != null) colMousePressed.InvalidateHeader();
						colMousePressed = value;
						if (value != null) value.InvalidateHeader();
					}
				}
			}

			/// <summary>
			/// With no button down, tracks the header under the pointer. With the left button and
			/// an armed drag, either updates the drop position or starts the drag after more than
			/// one pixel of movement on either axis; while a drag is armed and in progress, the
			/// base handler is skipped.
			/// </summary>
			protected override void OnGridMouseMove(GridEventArgs e) {
				if (e.Button == MouseButtons.None) MouseOverColumn = e.IsOverCell && e.OverCell.Area == Cell.Range.Areas.ColumnHeaders ? GetColumn(e.OverCell) : null;
				else if (e.Button == MouseButtons.Left) {
					if (crDragStart != Cell.Range.None) {
						if (fStartedDrag) {
							if (e.IsOverCell && e.OverCell.Area == Cell.Range.Areas.Cells) {
								crDragCurrent = e.BetweenCell;
								// Clamps the drop target to the slot after the last item; e.g. 5
								// items plus an addition row gives c = 5, so the marker cannot go
								// below the addition row.
								int c = Rows.Count - (AllowInsertRows ? 1 : 0);
								if (crDragCurrent.Row > c) crDragCurrent.Row = c;
								ScrollIntoView(crDragCurrent, true);
								Invalidate();
							}
							return;
						}
						else {
							Point pt = e.Location;
							if (Math.Abs(pt.X - ptStart.X) > 1 || Math.Abs(e.Location.Y - ptStart.Y) > 1) {
								StartDragDrop();
								return;
							}
						}
					}
				}

				base.OnGridMouseMove(e);
			}

			/// <summary>
			/// A left press on a column header marks it pressed, passes the click to the column and
			/// captures the mouse without reaching the base handler. A press on any row except the
			/// addition row may start a row drag when reordering is allowed.
			/// </summary>
			protected override void OnGridMouseDown(GridEventArgs e) {
				if (e.Button == MouseButtons.Left) {
					if (e.IsOverCell) {
						Cell.Range cr = e.OverCell;
						if (cr.Area == Cell.Range.Areas.ColumnHeaders) { 
							MousePressedColumn = GetColumn(e.OverCell);
							MousePressedColumn.OnHeaderClick(e);
							e.Capture();
							return;
						}
					}

					if (AllowRowReorder && e.IsOverCell) {
						if (!IsAdditionRow(e.OverCell.Row)) SetupPossibleDragStart(e.Location, e.OverCell);
					}
				}
				base.OnGridMouseDown(e);
			}

			public bool AllowRowReorder {
				get { return fAllowRowReorder; }
				set { fAllowRowReorder = value; }
			}

			/// <summary>
			/// Captures the mouse so the release is seen, and starts the 700 ms timer that begins
			/// the drag even if the pointer does not move.
			/// </summary>
			void SetupPossibleDragStart(Point pt, Cell.Range cr) {
				fStartedDrag = false;
				crDragCurrent = crDragStart = cr;
				ptStart = pt;
				dragStartPending = true;
				Capture = true;
				timerDrag.Tick += new EventHandler(timerDrag_Tick);
				timerDrag.Interval = 700;
				timerDrag.Start();
			}

			void timerDrag_Tick(object sender, EventArgs e) {
				timerDrag.Stop();
				if (dragStartPending) StartDragDrop();
			}

			/// <summary>
			/// After the first call, calling it again only stops the timer, because the cursor and
			/// repaint change only when no drag has started.
			/// </summary>
			void StartDragDrop() {
				dragStartPending = false;
				crActiveWhenMouseDown = Cell.Range.None;
				timerDrag.Stop();
				if (!fStartedDrag) {
					Cursor = cursorMove;
					fStartedDrag = true;
					Invalidate();
				}
			}


			void EndDragDrop(bool fCancel) {
				dragStartPending = false;
				if (fStartedDrag) {
					this.fStartedDrag = false;
					if (!fCancel) {
						// A drop below the source lowers the target by one because the row is
						// removed before it is inserted; e.g. dropping row 2 in the gap above row
						// 5 calls MoveRow(2, 4). A drop at or above the source uses the index as
						// is.
						MoveRow(crDragStart.Top, crDragCurrent.Top <= crDragStart.Top ? crDragCurrent.Top : crDragCurrent.Top - 1);
					}
					crDragStart = Cell.Range.None;
					Invalidate();
				}
			}

			protected override Cursor AreaCursor(Cell.Range.Areas a) {
				return fStartedDrag ? cursorMove : base.AreaCursor(a);
			}

			public void MoveSelectedRowsUp() { MoveSelectedRows(-1); }

			public void MoveSelectedRowsDown() { MoveSelectedRows(1); }

			public void MoveSelectedRows(int moveBy) {
				// Iterates a copy because moving rows raises list events that can change the
				// selection; the row furthest in the direction of travel moves first.
				List<object> l = new List<object>(alSelected);
				// Sorts by current list index, descending when moving down; e.g. rows 3 and 4
				// moved down become 4 to 5 first, then 3 to 4, so neither overtakes the other.
				l.Sort((a, b) => moveBy > 0 ? ListIndexOf(b).CompareTo(ListIndexOf(a)) : ListIndexOf(a).CompareTo(ListIndexOf(b)));
				foreach (object o in l) {
					int iFrom = ListIndexOf(o);
					MoveRow(iFrom, iFrom + moveBy);
				}
			}

			public void MoveRow(int from, int to) {
				// Targets outside the list are ignored.
				if (from != to && to >= 0 && to < ListCount) {
					try {
						// Stops ListChanged handling so that the removal and insertion do not lay
						// out or reset the active cell in between.
						this._changingList = true;
						int iCurrent = ActiveCell.Row;
						// Keeps the active cell on the same item: the moved row follows itself,
						// and other rows shift up one if the moved row left from above them and
						// down one if it lands at or above them. E.g. active 3, move 1 to 5 gives
						// 3 - 1 + 0 = 2; move 5 to 1 gives 3 - 0 + 1 = 4.
						int iNewCurrent = iCurrent == from ? to : iCurrent - (from < iCurrent ? 1 : 0) + (to < iCurrent || (to == iCurrent && from > iCurrent) ? 1 : 0);
						object o = _list[from];
						_list.RemoveAt(from);
						_list.Insert(to, o);
						Cell.Range cr = ActiveCell;
						cr.Row = iNewCurrent;
						ActiveCell = cr;
					}
					finally {
						this._changingList = false;
					}
				}
			}

			protected override void OnGridMouseUp(GridEventArgs e) {
				base.OnGridMouseUp(e);
				// A mouse release finishes any drag as a drop and clears the pressed header.
				EndDragDrop(false);
				MousePressedColumn = null;
			}
		
			protected override void OnGridMouseLeave() {
				base.OnGridMouseLeave();
				MouseOverColumn = null;
			}

			public override bool ExecuteAction(KeyMapping.Action action) {
				// Delete-row removes the active row when removal is allowed; Cancel during a drag
				// stops it without moving the row.
				if (action == KeyMapping.Action.DeleteRow && AllowRemoveRows) {
					RemoveCurrentRow();
					return true;
				}
				else if (action == KeyMapping.Action.Cancel && fStartedDrag) {
					EndDragDrop(true);
					return true;
				}
				else {
					return base.ExecuteAction(action);
				}
			}

			public object GetRowObject(int r) {
				// The addition row maps to the pending new item, which stays null until AddNew
				// creates one.
				return IsAdditionRow(r) ? oNewToRollback : this[r];
			}

			#region Columns
			/// <summary>
			/// Columns in insertion order across all header lines; grid column indexes are assigned
			/// later, during layout.
			/// </summary>
			readonly List<Column> alcColumns = new List<Column>();

			/// <summary>
			/// Grows the grid by the column's span and raises the header line count for a new line;
			/// e.g. a column on header row 2 makes cRowsPerItem at least 3.
			/// </summary>
			public void AddColumn(Column col, int iAt, int iHeaderRow) {
				Columns.Count += col.GridColumnsNeeded;
				col.gc = this;
				col.iHeaderRow = iHeaderRow;
				cRowsPerItem = Math.Max(cRowsPerItem, iHeaderRow + 1);
				alcColumns.Insert(iAt, col);
				PerformLayout();
			}

			public void RemoveColumn(Column col) {
				Columns.Count -= col.GridColumnsNeeded;
				alcColumns.Remove(col);
				PerformLayout();
			}

			public void AddColumn(Column col, int iHeaderRow) { AddColumn(col, alcColumns.Count, iHeaderRow); }

			public void AddColumn(Column col) { AddColumn(col, alcColumns.Count, 0); }

			/// <summary>
			/// Suspends layout so adding many columns runs layout only once, at the end.
			/// </summary>
			public void AddColumns(int iHeaderRow, params Column[] acol) {
				SuspendLayout();
				foreach (Column col in acol) AddColumn(col, iHeaderRow);
				ResumeLayout();
			}

			public void AddColumns(params Column[] acol) {
				SuspendLayout();
				foreach (Column col in acol) AddColumn(col, 0);
				ResumeLayout();
			}

			public void ClearColumns() {
				SuspendLayout();
				alcColumns.Clear();
				cRowsPerItem = 0;
				Columns.Count = 0;
				ResumeLayout();
			}

			public Column GetColumn(Cell.Reference cr) {
				// Walks the columns and adds up their spans; e.g. spans 1, 2, 1 cover grid columns
				// 0, 1 to 2 and 3, so grid column 2 maps to the second column. Past the last
				// column the result is null.
				for (int c = 0, f = 0; c < alcColumns.Count; c++) {
					Column col = alcColumns[c];
					int g = col.GridColumnsNeeded;
					if (cr.Column >= f && cr.Column < f + g) return col;
					else f += g;
				}
				return null;
			}

			public Column GetColumn(Cell.Range cr) { return GetColumn(cr.TopLeft); }

			public Column GetColumn(int i) { return alcColumns[i]; }
			#endregion

			#region Events
			public event EventHandler PreferredSizeChanged { add { _preferredSizeChanged += value; } remove { _preferredSizeChanged -= value; } }
			#endregion
			
			/// <summary>
			/// Row count is the list count plus one addition row. The addition row is left out with
			/// no list bound, while a pending new item already fills the last row, or while AddNew
			/// runs; _addingNew covers the ListChanged event raised inside IBindingList.AddNew,
			/// before oNewToRollback is assigned. Every row is reset to the default height.
			/// </summary>
			protected internal void LayoutChanged() {
				using (DeferredLayout.SuspendLayouts(this, true)) {
					Rows.Count = ListCount + (AllowInsertRows && fAutoAdd && _list != null && oNewToRollback == null && !_addingNew ? 1 : 0);
					for (int r = 0; r < Rows.Count; r++)
						Rows[r] = DefaultRowHeight;
				}
			}
		
			protected override void OnGridDimensionsChanged() {
				base.OnGridDimensionsChanged();
				if (_preferredSizeChanged != null) _preferredSizeChanged(this, EventArgs.Empty);
			}

			/// <summary>
			/// Paste stops above the addition row when one is shown.
			/// </summary>
			public override Cell.Range AllowablePasteRange {
				get {
					bool fNew = AllowInsertRows && fAutoAdd && _list != null && oNewToRollback == null;
					return Cells(fAllowActiveCellInHeaders ? -this.Columns.CountHeaders : 0,
						fAllowActiveCellInHeaders ? -Rows.CountHeaders : 0,
						this.Columns.Count,
						Rows.Count - (fNew ? 1 : 0));
				}
			}

			/// <summary>
			/// Runs the base layout, then for each header line gives exact columns their preferred
			/// width and shares the remaining width among proportional columns by weight, with the
			/// last one taking whatever is left; then runs the base layout again.
			/// </summary>
			protected override void LayoutInternal() {
				using (SuspendedDrawing sd = ControlHelpers.SuspendDrawing(this))
				using (DeferredLayout.SuspendLayouts(this)) {
					base.LayoutInternal();

					int y = 0;
					for (int r = 0, c = 0; r < cRowsPerItem; r++) {
						// Available width is the panel width plus one, less the vertical scrollbar
						// when it is shown.
						int cx = PanelLayoutRectangle.Width + 1 - (_hasVerticalScroll ? vscrollbar.Width : 0);
						int cxRemaining = cx;
						int cWillStretch = 0, cStretch = 0;
						for (int i = 0; i < alcColumns.Count; i++) {
							Column col = alcColumns[i];
							if (col.iHeaderRow == r) {
								// c is not reset for each line, so grid column indexes run on
								// across all header lines.
								col.iColumn = c;
								c += col.GridColumnsNeeded;

								if (!col.fHidden) {
									if (col.fit == Column.FitType.Exact) cxRemaining -= col.cWidthPreferred;
									else { cWillStretch += col.cWidthPreferred; cStretch++; }
								}
							}
						}

						int x = 0;
						for (int i = 0; i < alcColumns.Count; i++) {
							Column col = alcColumns[i];
							if (col.iHeaderRow == r) {
								if (!col.fHidden) {
									if (col.fit == Column.FitType.Exact) col.Width = col.cWidthPreferred;
									else {
										// E.g. 300 pixels left and weights 100 and 200: the first
										// gets 100 / 300 * 300 = 100, leaving 200 pixels and
										// weight 200, and the last takes all 200, so rounding
										// leaves no gap; minimum widths can make the total exceed
										// the space.
										if ((cStretch -= 1) == 0)
											col.Width = Math.Max(cxRemaining, col.cMinimumWidthPixels);
										else
											col.Width = Math.Max((int) (col.cWidthPreferred / (double) cWillStretch * cxRemaining), col.cMinimumWidthPixels);
										cxRemaining -= col.Width;
										cWillStretch -= col.cWidthPreferred;
									}
									col.rc = new Rectangle(x, y, col.Width, Rows[0]);
								}
								else {
									// Hidden columns keep their grid columns but get zero width.
									col.Width = 0;
								}
								
								x += col.Width;
							}
						}

						// Each header line is one header-row height tall, so col.rc.Y is the
						// line's offset within an item.
						y += Rows[0];
					}

					base.LayoutInternal();
				}
			}

			protected override void InsertRows(Cell.Range cr, int cInsert) {
				if (AllowInsertRows) {
					// IBindingList.AddNew puts the item into the list, so it is removed and
					// inserted again at the top row of the range.
					object o = ((IBindingList) _list).AddNew();
					_list.Remove(o);
					_list.Insert(cr.TopLeft.Row, o);
				}
			}

			protected override void RemoveRows(Cell.Range cr, int cRemove) {
			}

			public event AddContextMenuCommandsHandler AddContextMenuCommands {
				add { _addContextMenuCommands += value; }
				remove { _addContextMenuCommands -= value; }
			}

			/// <summary>
			/// Data cells are handled by the column that owns their grid column; headers keep the
			/// base handlers.
			/// </summary>
			protected override Cell GetCellHandler(Cell.Range cr) {
				switch (cr.Area) {
					case Cell.Range.Areas.Cells:
						return GetColumn(cr);
					default:
						return base.GetCellHandler(cr);
				}
			}

			public void AddNew(object o) {
				// Adds the item only if the current edit can be ended, then activates the first
				// activatable cell of the last row, as AddRow does.
				if (EditCellEnd(true)) {
					_list.Add(o);
					LayoutChanged();
					ActiveCell = Cells(-1, Rows.Count - 1).MoveTo(new Cell.Range.IsValidCellPredicate(CanActivate), ActiveCellRange, +1, 0);
				}
			}

			/// <summary>
			/// The selection holds row objects rather than indexes, so it survives reordering;
			/// items that leave the list are pruned when the list changes.
			/// </summary>
			readonly List<object> alSelected = new List<object>();
			
			public System.Collections.IList Selection {
				get { return alSelected; }
				// A list with the same items in the same order changes nothing; otherwise the
				// selection is replaced (null clears it), SelectionChanged is raised and the grid
				// repaints.
				set {
					IEnumerable<object> sel = CollectionHelpers.ChangeIteratorType<object>(value);
					if (!CollectionHelpers.ContainsSameInSameOrder<object>(alSelected, sel)) {
						alSelected.Clear();
						if (value != null) alSelected.AddRange(sel);
						if (_selectionChanged != null) _selectionChanged(this, EventArgs.Empty);
						Invalidate();
					}
				}
			}
			
			public bool IsSelected(object o) { return alSelected.Contains(o); }

			public void Select(object o, bool fSelect) {
				if (o != null && IsSelected(o) != fSelect) {
					if (fSelect) alSelected.Add(o);
					else alSelected.Remove(o);
					RaiseSelectionChanged();
				}
			}

			void RaiseSelectionChanged() {
				if (_selectionChanged != null) _selectionChanged(this, EventArgs.Empty);
				Invalidate();
			}

			public event EventHandler SelectionChanged { add { _selectionChanged += value; } remove { _selectionChanged -= value; } }
			
			public void ClearSelection() {
				alSelected.Clear();
				RaiseSelectionChanged();
			}


			public override bool SetActiveCell(Cell.Range cr, bool fClearSelection, bool fCommitSelection, bool fScrollIntoView, bool fUserInitiated) {
				// After the base moves the active cell, the selection is made to follow it.
				bool fShouldRemainFocused = base.SetActiveCell(cr, fClearSelection, fCommitSelection, fScrollIntoView, fUserInitiated);
				SyncSelectionWithActiveCell();
				return fShouldRemainFocused;
			}

			/// <summary>
			/// When the active cell is in the selectable range, the selection becomes only the
			/// active row's item, or empty on the addition row or a pending new item, and
			/// SelectionChanged is raised even if nothing differs. _activeRow is updated in every
			/// case.
			/// </summary>
			private void SyncSelectionWithActiveCell() {
				if (_list != null) {
					Cell.Range cr = ActiveCell;
					if (cr.Within(AllowableSelectionRange)) {
						object oNew = this[ActiveCell.Row];
						alSelected.Clear();
						if (oNew != null && oNew != oNewToRollback) {
							if (Selection.Count != 1 || Selection[0] != oNew)
								alSelected.Add(oNew);
						}
						RaiseSelectionChanged();
					}
				}
				_activeRow = this[ActiveCell.Row];
			}

			protected override void OnActiveCellChanged(Cell.Range.ChangedEventArgs e) {
				// Only changes made while the grid has focus run these steps. A pending item is
				// rolled back if the new row is not its row, entering the addition row creates an
				// item, and the column under the new cell is told it was activated; layout is
				// suspended throughout.
				if (ContainsFocus) {
					try {
						SuspendLayout();
						CheckForRollbackNew(e.NewRange.TopLeft.Row);
						if (IsAdditionRow(e.NewRange.TopLeft.Row)) AddNew();
						GetColumn(e.NewRange).Activated(e.NewRange.TopLeft);
					}
					finally {
						ResumeLayout();
					}
				}
				base.OnActiveCellChanged(e);
			}

			private void AddNew() {
				// Creates at most one pending item at a time.
				if (oNewToRollback == null) {
					try {
						_addingNew = true;
						oNewToRollback = ((IBindingList) _list).AddNew();
						LayoutChanged();
					}
					finally {
						_addingNew = false;
					}
				}
			}

			protected override void OnGotFocus(EventArgs e) {
				base.OnGotFocus(e);
				// Focusing a grid whose active cell already sits on the addition row creates the
				// pending item, as activating that row would.
				if (HasActiveCell && IsAdditionRow(ActiveCell.Row) && oNewToRollback == null) AddNew();
			}

			protected override void OnLostFocus(EventArgs e) {
				if (this.OnLostFocus()) {
					this.EditCellEnd(true);
					// Row -1 never matches a list index, so an untouched new item is always rolled
					// back when focus leaves.
					CheckForRollbackNew(-1);
					this.InvokeBaseOnLastFocus(e);
				}
			}

			/// <summary>
			/// Removes the pending item when the given row is not its index, lays out again so the
			/// addition row returns, and raises ObjectChanged with nulls.
			/// </summary>
			private void CheckForRollbackNew(int rCurrent) {
				if (oNewToRollback != null && ListIndexOf(oNewToRollback) != rCurrent) {
					_list.Remove(oNewToRollback);
					oNewToRollback = null;
					LayoutChanged();
					OnObjectChanged(null, null);
				}
			}
		
			public System.Collections.IList UnderlyingList { get { return _list; } }
			
			public int ListCount { get { return _list == null ? 0 : _list.Count; } }

			protected internal bool ListContains(object o) { return _list != null && _list.Contains(o); }
			
			public int ListIndexOf(object o) { return _list == null ? -1 : _list.IndexOf(o); }
		
			public int MaximumRows { get { return _maximumRows; } set { _maximumRows = value; } }

			/// <summary>
			/// Insertion needs an IBindingList that allows new items, NoAdditions off and fewer
			/// items than MaximumRows; e.g. with MaximumRows 10 and 10 items the addition row
			/// disappears.
			/// </summary>
			protected override bool AllowInsertRows { get { return !fNoAdditions && _list is IBindingList && ((IBindingList) _list).AllowNew && ListCount < MaximumRows; } }

			public bool NoAdditions { get { return fNoAdditions; } set { fNoAdditions = value; } }

			protected override bool AllowRemoveRows { get { return !fNoDeletions && _list is IBindingList && ((IBindingList) _list).AllowRemove; } }

			public bool NoDeletions { get { return fNoDeletions; } set { fNoDeletions = value; } }

			public void RemoveSelected() {
				// Works on a copy, because removing items raises list changes that prune
				// alSelected.
				List<object> selectedOrdered = new List<object>(alSelected);
				Cell.Range crCurrent = ActiveCell;
				for (int r = crCurrent.Row - 1; r >= 0; r--) {
					if (selectedOrdered.Contains(this[r]))
						crCurrent = crCurrent.OffsetBy(0, 1);
				}
				foreach (object o in selectedOrdered)
					_list.Remove(o);
				ActiveCell = crCurrent.OffsetBy(0, crCurrent.Row == Rows.Count ? 1 : 0);
			}

			public void RemoveCurrentRow() {
				voidmethod del = null;
				if (AllowRemoveRows) {
					// Refuses on the addition row or when the current edit cannot be ended; a
					// QueryCanRemoveItem handler can also veto the item, and the removal runs
					// through the grid's exception handling.
					if (!IsAdditionRow(this.ActiveCell.TopLeft.Row) && EditCellEnd(true)) {
						if (_queryCanRemoveItem == null || _queryCanRemoveItem(_list[ActiveCell.TopLeft.Row])) {
							if (del == null) del = delegate() {
								_list.RemoveAt(ActiveCell.TopLeft.Row);
								LayoutChanged();
								// If the row now under the active cell is the addition row, the
								// cell moves up one row. Otherwise the active-cell change is
								// raised again for the same cell so rollback and column activation
								// run for the item now in that row, and a cell past the end moves
								// up.
								if (IsAdditionRow(this.ActiveCell.TopLeft.Row) && ActiveCell.TopLeft.Row > 0)
									ActiveCell = ActiveCell.MoveTo(new Cell.Range.IsValidCellPredicate(CanActivate), ActiveCellRange, +0, -1);
								else {
									OnActiveCellChanged(new Cell.Range.ChangedEventArgs(ActiveCell, ActiveCell, true));
									if (ActiveCell.Row >= Rows.Count) ActiveCell = ActiveCell.MoveTo(new Cell.Range.IsValidCellPredicate(delegate(Cell.Range cr) { return CanActivate(cr); }), ActiveCellRange, +0, -1);
								}
								OnObjectChanged(null, null);
							};
							NotifyErrorHandlerOfExceptions(del, false);
						}
					}
				}
			}

			public bool IsAllValid() {
				// True when validating every cell gives no error.
				return Validate(AllCells) == null;
			}

			public event CanRemoveItemHandler QueryCanRemoveItem { add { _queryCanRemoveItem += value; } remove { _queryCanRemoveItem -= value; } }
			public event ObjectChangedHandler ObjectChanged { add { _objectChanged += value; } remove { _objectChanged -= value; } }
			internal void OnObjectChanged(Column c, object o) { if (_objectChanged != null) _objectChanged(c, o); }


			public event FetchValueHandler FetchValue { add { _fetchValue += value; } remove { _fetchValue -= value; } }
			public event StoreValueHandler StoreValue { add { _storeValue += value; } remove { _storeValue -= value; } }
			public event ValidateValueHandler ValidateValue { add { _validateValue += value; } remove { _validateValue -= value; } }

			protected Cell.Error OnValidateValue(Cell.Range cr, Column col, object o, int colOffset) {
				// No handler, no object or the pending new item means no error, so an untouched
				// new row never blocks validation.
				return _validateValue == null || o == null || o == oNewToRollback ? null : _validateValue(cr, col, o, colOffset);
			}

			[AttributeProvider(typeof(IListSource)), Category("Data")]
			public object DataSource {
				get { return oDataSource; }
				set {
					// Ends any edit, moves the ListChanged subscription from an old BindingSource
					// to a new one, then resolves the bound list again.
					if (oDataSource != value) {
						EditCellEnd(false);
						if (oDataSource is BindingSource)
							((BindingSource) oDataSource).ListChanged -= new ListChangedEventHandler(DataSourceChanged);
						oDataSource = value;
						if (oDataSource is BindingSource)
							((BindingSource) oDataSource).ListChanged += new ListChangedEventHandler(DataSourceChanged);
						UpdateDataSourceBinding();
					}
				}
			}
			
			private void DataSourceChanged(object sender, ListChangedEventArgs e) {
				UpdateDataSourceBinding();
			}

			[Editor("System.Windows.Forms.Design.DataMemberListEditor", typeof(System.Drawing.Design.UITypeEditor)), Category("Data")]
			public string DataSourceMember {
				get { return strDataMember; }
				set {
					if (strDataMember != value) {
						strDataMember = value;
						UpdateDataSourceBinding();
					}
				}
			}

			protected override void OnBindingContextChanged(EventArgs e) {
				base.OnBindingContextChanged(e);
				UpdateDataSourceBinding();
			}
			
			private void UpdateDataSourceBinding() {
				// Resolves source and member to an IList. If it differs from the bound list,
				// ListChanged is moved to the new list, a BindingSource is unwrapped to its inner
				// list, selected items missing from the new list are dropped, and layout runs
				// unless the control is disposed.
				IList list = oDataSource == null ? null : ListBindingHelper.GetList(oDataSource, strDataMember) as IList;
				if (list != _list) {
					if (_list is IBindingList) ((IBindingList) _list).ListChanged -= new ListChangedEventHandler(ListChanged);
					_list = oDataSource == null ? null : ListBindingHelper.GetList(oDataSource, strDataMember) as IList;
					if (_list is BindingSource) _list = ((BindingSource) _list).List;
					if (_list is IBindingList) ((IBindingList) _list).ListChanged += new ListChangedEventHandler(ListChanged);
					RemoveUnavilableSelected();
					if (!IsDisposed) LayoutChanged();
				}
			}
			
			private void RemoveUnavilableSelected() {
				// Decrementing i after a removal keeps the loop on the item that moved into the
				// freed slot.
				for (int i = 0; i < alSelected.Count; i++)
					if (!ListContains(alSelected[i]))
						Select(alSelected[i--], false);
			}

			private void ListChanged(object sender, ListChangedEventArgs e) {
				// Ignored while MoveRow edits the list. Additions run layout, item changes
				// repaint, and property descriptor changes do nothing. Anything else, such as
				// removals, moves or resets, runs layout, moves the active cell to the index of
				// the previously active item and prunes the selection; the selection is then
				// resynced with the active cell.
				if (!_changingList) {
					switch (e.ListChangedType) {
						case ListChangedType.ItemAdded:
							LayoutChanged();
							break;
						case ListChangedType.ItemChanged:
							Invalidate();
							break;
						case ListChangedType.PropertyDescriptorAdded:
							break;
						case ListChangedType.PropertyDescriptorDeleted:
							break;
						case ListChangedType.PropertyDescriptorChanged:
							break;
						default:
							LayoutChanged();
							int i = ListIndexOf(_activeRow);
							if (i >= 0) ActiveCell = Cells(ActiveCell.Column, i);
							RemoveUnavilableSelected();
							break;
					}
					SyncSelectionWithActiveCell();
				}
			}

			/// <summary>
			/// Paints a base fill, each cell by whether it can be activated, the hover glyph across
			/// the hovered row, selection glyphs on selected rows only while focused, then lines.
			/// Multi-line items get a rectangle per column cell and a divider around each row
			/// instead of the normal grid.
			/// </summary>
			protected override void PaintCellsBackground(Graphics g, Cell.Range cr) {
				g.FillRectangle(cRowsPerItem == 1 ? brBackground : Brushes.White, GetRectangle(cr));
				foreach (Cell.Range crCell in IterateMergedCells(cr))
					g.FillRectangle(CanActivate(crCell) && !this.ReadOnly ? brNonActivateCellBackground : brReadOnlyCellBackground, IxmeRa.Stdlib.Paint.ToInclusive(GetRectangle(crCell)));
				
				Cell.Range crHover = HoverCell;
				if (crHover.IsValid) glyphHovered.Render(this, g, IxmeRa.Stdlib.Paint.ToInclusive(GetRectangle(EntireRow(HoverCell.Row))));

				if (ContainsFocus) {
					foreach (Cell.Range crRow in IterateEntireRows(cr)) {
						if (crRow.Row >= 0 && IsSelected(GetRowObject(crRow.Row))) glyphSelected.Render(this, g, IxmeRa.Stdlib.Paint.ToInclusive(GetRectangle(crRow)));
					}
				}
				if (cRowsPerItem == 1) PaintCellsGrid(g, cr, penGrid);
				else {
					for (int r = cr.from.Row; r <= cr.to.Row; r++) {
						foreach (Column col in alcColumns)
							g.DrawRectangle(penGrid, GetRectangle(Cells(col.iColumn, r)));
						g.DrawRectangle(penDivider, GetRectangle(Cells(new Cell.RowRange(r))));
					}
				}
			}

			protected override void PaintCellsForeground(Graphics g, Cell.Range cr) {
				base.PaintCellsForeground(g, cr);
				// While dragging, draws the drop marker along the top edge of the target row with
				// a short vertical cap at each end.
				if (fStartedDrag) {
					Rectangle rc = Drawing.AdjustRight(GetRectangle(new Cell.Range(0, crDragCurrent.Top, Columns.Count, 1)), -2);
					g.DrawLine(penDrop, rc.Left, rc.Top - dropCaretCapHeight / 2, rc.Left, rc.Top + dropCaretCapHeight / 2);
					g.DrawLine(penDrop, rc.Right, rc.Top - dropCaretCapHeight / 2, rc.Right, rc.Top + dropCaretCapHeight / 2);
					g.DrawLine(penDrop, rc.Left, rc.Top, rc.Right, rc.Top);
				}
			}

			protected override void PaintActiveSelection(Graphics g) {
				// The thick selection border is drawn only while the grid control itself has
				// focus.
				if (SelectionRange.IsValid && this.Focused) {
					Rectangle rc = GetRectangle(SelectionRange);
					rc = IxmeRa.Stdlib.Paint.ToInclusive(rc);
					rc = Drawing.InflateBy(rc, 0, 0, -1, -1);
					g.DrawRectangle(penBorder, rc);
				}
			}

			protected override Rectangle VirtualToScreen(Cell.Range rg) {
				// For multi-line items, left and right come from the stored rectangles of the
				// first and last column. Top and bottom scale the summed row heights by the line
				// count and add the line offset within the item, except for zero-height rows; a
				// range taller than one line is widened to the whole panel.
				if (cRowsPerItem > 1) {
					Rectangle rcStart = alcColumns[Math.Min(alcColumns.Count - 1, rg.from.Column)].rc;
					Rectangle rcEnd = alcColumns[Math.Min(alcColumns.Count - 1, rg.to.Column)].rc;
					int c8Left = rcStart.Left, c8Right = rcEnd.Right;
					int cyTop = Rows.Sum(rg.from.Row) * cRowsPerItem + (Rows[rg.from.Row] == 0 ? 0 : rcStart.Top);
					int cyBottom = Rows.Sum(rg.to.Row) * cRowsPerItem + (Rows[rg.to.Row] == 0 ? 0 : rcEnd.Bottom);
					if (cyBottom > (cyTop + DefaultRowHeight)) { // above 1 line; fill horizontally
						c8Left = 0;
						c8Right = this.panelCells.Width;
					}
					Rectangle rc = new Rectangle(c8Left, cyTop, c8Right - c8Left, cyBottom - cyTop);
					return rc;
				}
				else return base.VirtualToScreen(rg);
			}

			public override Cell.Range FindCell(Point xy, bool fIncludePointIfOutside, bool fRoundToNearest) {
				// Each row is as tall as its height times the line count, and columns are scanned
				// left to right inside the matching row. The extra pixel on the last row, and 2 on
				// a column ending at the panel edge, let points on the far border still hit. With
				// fRoundToNearest, a point in the right or lower half of a cell gives the next
				// column or row.
				for (int r = -Rows.CountHeaders, cyTop = 0; r < Rows.Count; r++) {
					if (xy.Y >= cyTop && xy.Y < cyTop + Rows[r] * cRowsPerItem + (r == Rows.Count - 1 ? 1 : 0) || fIncludePointIfOutside && (r == Rows.Count - 1 || r == 0 && xy.Y < cyTop)) {
						for (int c = -this.Columns.CountHeaders, c8Left = 0, cItemRow = 0; c < this.Columns.Count; c++) {
							if (xy.X >= c8Left && xy.X < c8Left + this.Columns[c] + (c8Left + this.Columns[c] == this.panelCells.Width ? 2 : 0) || fIncludePointIfOutside && (c == this.Columns.Count - 1 || c == 0 && xy.X < c8Left)) {
								if (xy.Y >= cyTop && xy.Y < cyTop + Rows[r] + (r == Rows.Count - 1 ? 1 : 0) || fIncludePointIfOutside && (r == Rows.Count - 1 && cItemRow == cRowsPerItem - 1 || r == 0 && xy.Y < cyTop && cItemRow == 0)) {
									return Cells(
										fRoundToNearest && xy.X >= c8Left + this.Columns[c] / 2 ? c + 1 : c,
										fRoundToNearest && xy.Y >= cyTop + Rows[r] / 2 ? r + 1 : r);
								}
							}
							c8Left += this.Columns[c];
						}
						// Once a row has matched, no later row is tried, so a point in no column
						// gives None.
						break;
					}
					cyTop += Rows[r] * cRowsPerItem;
				}
				return Cell.Range.None;
			}

			protected override void PaintColumnHeaders(Graphics g, Cell.Range cr, Rectangle rcHeader) {
				// Visible columns get their header painted, with the pressed state taking
				// precedence over hover.
				for (int c = 0; c < alcColumns.Count; c++) {
					Column col = alcColumns[c];
					if (col.Visible)
						col.PaintHeader(col, g, col == colMousePressed ? HeaderState.Pressed : col == colMouseOver ? HeaderState.Hovered : HeaderState.Normal);
				}
				PaintCellsForeground(g, cr);				
			}

			protected override void PaintRowHeaders(Graphics g, Cell.Range cr, Rectangle rcHeader) {
				// Paints every column's header, hidden ones included, using the same pressed and
				// hover rules.
				for (int c = 0; c < alcColumns.Count; c++) {
					Column col = alcColumns[c];
					col.PaintHeader(col, g, col == colMousePressed ? HeaderState.Pressed : col == colMouseOver ? HeaderState.Hovered : HeaderState.Normal);
				}
				PaintCellsForeground(g, cr);
			}
		}
}
