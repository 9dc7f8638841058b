	/*
	 * Provides the abstract column of the data grid, which maps each cell to a row object's
	 * property, or to the grid's fetch and store handlers, and paints, activates and validates
	 * those cells. Reads go through GetValue, which gets the row object from the grid and then
	 * either reflects on the data member, optionally indexing into a list value, or calls the
	 * fetch handler. Rows without an object show the column's default value. Writes go through
	 * SetValue, which skips unchanged values and read-only rows, runs the store through the grid's
	 * exception handling, then repaints and raises the grid's ObjectChanged. Width, fit and
	 * visibility setters make the attached grid lay out again when they change.
	 */
	namespace IxmeRa.Stdlib.Controls.Grids {
		using System;
		using System.Drawing;
		using System.Windows.Forms;

		using IxmeRa.Stdlib;
		using IxmeRa.Stdlib.Controls;

		using Elegant.Ui;

		public partial class DataGridControl {
			public abstract class Column: ElegantEditableCell {
				/// <summary>
				/// Fetched once from the skin and shared by every column; the `as` cast gives null
				/// if the skin's glyph is not a TextureGlyph.
				/// </summary>
				static readonly TextureGlyph glyph = SkinManager.GetGlyph("Grid.Header.Normal.Background") as TextureGlyph;

				protected static Brush brushSelectedRow = IxmeRa.Stdlib.Paint.CreateBrush(Color.FromArgb(240,240,240));
				
				/// <summary>
				/// Leaves name and data member null, so GetValue falls back to the grid's fetch
				/// handler; width 100, minimum 20 and proportional fit come from the field
				/// initializers.
				/// </summary>
				public Column() : base(null) { }
				/// <summary>
				/// The shorter overloads all pass on to the full constructor, with a null data
				/// member and left alignment where none is given.
				/// </summary>
				public Column(string _strName, FitType ft, int _cWidthPreferred, int _cMinimumWidthPixels, object _oDefaultValue) : this(_strName, ft, _cWidthPreferred, _cMinimumWidthPixels, null, HorizontalAlignment.Left, _oDefaultValue) { }
				public Column(string _strName, FitType ft, int _cWidthPreferred, int _cMinimumWidthPixels, string _strDataMember, object _oDefaultValue) : this(_strName, ft, _cWidthPreferred, _cMinimumWidthPixels, _strDataMember, HorizontalAlignment.Left, _oDefaultValue) { }
				public Column(string _strName, HorizontalAlignment sa, FitType ft, int _cWidthPreferred, int _cMinimumWidthPixels, object _oDefaultValue) : this(_strName, ft, _cWidthPreferred, _cMinimumWidthPixels, null, sa, _oDefaultValue) { }
				public Column(string _strName, FitType ft, int _cWidthPreferred, int _cMinimumWidthPixels, string _strDataMember, HorizontalAlignment _sa, object _oDefaultValue) : base(null) {
					this.strName = _strName;
					this.fit = ft;
					this.cWidthPreferred = _cWidthPreferred;
					this.cMinimumWidthPixels = _cMinimumWidthPixels;
					this.strDataMember = _strDataMember;
					// The default value is what GetValue returns for a row with no object, such as
					// the addition row before its item exists.
					this.oNewDisplayValue = _oDefaultValue;
					this.sa = _sa;
				}

				/// <summary>
				/// Exact columns take their preferred width in pixels; Proportional columns share
				/// the leftover width in the ratio of their preferred widths.
				/// </summary>
				public enum FitType {
					Exact = 0,
					Proportional = 1,
				}
			
				/// <summary>
				/// Which stacked header line of an item this column sits on; the grid sets it in
				/// AddColumn and lays out each line on its own.
				/// </summary>
				internal int iHeaderRow;

				// Appearance
				internal HorizontalAlignment sa;
				internal Font font;
			
				// Data
				internal object oNewDisplayValue;

				// Dimensions
				private string strName;
				string strDataMember;

				/// <summary>
				/// First grid column this column occupies, assigned during the grid's layout; the
				/// column spans GridColumnsNeeded grid columns from here.
				/// </summary>
				protected internal int iColumn;
				internal int cWidthPreferred = 100;
				internal int cMinimumWidthPixels = 20;
				/// <summary>
				/// Position of the column inside one item, set by layout and used to map cells to
				/// the screen when items span several lines.
				/// </summary>
				internal Rectangle rc;
				internal bool fHidden;
				internal FitType fit = FitType.Proportional;

				#region Helper Cell accessors
				/// <summary>
				/// Range-based helpers look only at the top-left cell, so a multi-row range reads
				/// and writes the value of its first row.
				/// </summary>
				protected object GetValue(GridControl.Cell.Range cr) { return GetValue(cr.TopLeft.Row); }
				
				protected void SetValue(GridControl.Cell.Range cr, object v, bool fPassOnExceptions) { SetValue(cr.TopLeft.Row, v, fPassOnExceptions); }
				
				protected object GetRowObject(GridControl.Cell.Range cr) { return GetRowObject(cr.TopLeft.Row); }

				/// <summary>
				/// Offset of the range inside a column that spans several grid columns, e.g. a
				/// column starting at grid column 3 and a range at column 4 gives 1.
				/// </summary>
				protected int GetColumnOffset(GridControl.Cell.Range cr) { return cr.TopLeft.Column - this.iColumn; }

				/// <summary>
				/// True only when the range equals the grid's active cell and the grid control
				/// itself has focus.
				/// </summary>
				protected bool IsActiveCell(GridControl.Cell.Range cr) { return cr.Equals(this.Grid.ActiveCell) && this.Grid.Focused; }

				protected bool IsNewRow(GridControl.Cell.Reference cr) { return this.Grid.IsAdditionRow(cr.Row); }

				/// <summary>
				/// Validation goes to the grid's ValidateValue handler with the row object and
				/// column offset; the grid reports no error for rows without an object or for the
				/// pending new item.
				/// </summary>
				protected internal override GridControl.Cell.Error Validate(GridControl.Cell.Range cr) {
					return Grid.OnValidateValue(cr, this, GetRowObject(cr), GetColumnOffset(cr));
				}

				protected void InvalidateRow(GridControl.Cell.Range cr) { InvalidateRow(cr.TopLeft.Row); }
				#endregion

				virtual internal void Activated(GridControl.Cell.Reference cr) { }

				/// <summary>
				/// The width is stored in the grid's column sizes rather than in the column, so it
				/// only means something once layout has assigned iColumn.
				/// </summary>
				protected internal virtual int Width { get { return Grid.Columns[iColumn]; } set { Grid.Columns[iColumn] = value; } }

				/// <summary>
				/// IsReadOnly(null) reduces to ForceReadOnly or having no list, so the addition row
				/// can be activated unless the whole column is locked; other rows need a non-empty
				/// list and a writable row object.
				/// </summary>
				protected internal override bool CanActivate(GridControl.Cell.Range cr) { return Grid.IsAdditionRow(cr.TopLeft.Row) && !IsReadOnly(null) || Grid.ListCount > 0 && !IsReadOnly(GetRowObject(cr)); }
				/// <summary>
				/// Editing also requires the grid as a whole not to be read-only.
				/// </summary>
				protected internal override bool CanEdit(GridControl.Cell.Range cr) { return !Grid.ReadOnly && CanActivate(cr); }
				protected virtual bool ShouldPaintCellBack(GridControl.Cell.Range cr) { return !CanActivate(cr); }

				protected override void Paint(System.Drawing.Graphics g, GridControl.Cell.Range cr, System.Drawing.Rectangle rcCell, System.Drawing.Rectangle rcVisible) {
					string strText = Text(cr);
					PaintCellBack(g, cr, rcCell);
					GetValue(cr);
					// The grid's read-only flag greys the text of every cell.
					PaintCell(g, cr, rcCell, rcVisible, strText, Grid.ReadOnly ? System.Drawing.Color.Gray : System.Drawing.Color.Black, Alignment);
				}

				/// <summary>
				/// Null renders as an empty string; being virtual, a column type can format
				/// differently.
				/// </summary>
				protected virtual string Text(GridControl.Cell.Range cr) {
					object o = GetValue(cr);
					return o == null ? "" : o.ToString();
				}

				protected void PaintCellBack(System.Drawing.Graphics g, GridControl.Cell.Range cr, System.Drawing.Rectangle rcCell) {
				}
				
				/// <summary>
				/// Draws the header background one pixel to the right, then the column name centred
				/// in a rectangle from Drawing.Inflate(rc, -2), using the grid font rather than the
				/// column font.
				/// </summary>
				internal protected virtual void PaintHeader(DataGridControl.Column col, System.Drawing.Graphics g, HeaderState hs) {
					System.Drawing.Rectangle rc = col.HeaderDisplayRectangle;
					glyph.Render((Control) null, g, new System.Drawing.Rectangle(rc.X + 1, rc.Y, rc.Width, rc.Height));
					TextRenderer.DrawText(g, col.Name, Grid.Font, Drawing.Inflate(rc, -2), Color.Black, TextFormatFlags.HorizontalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.VerticalCenter | TextFormatFlags.PreserveGraphicsClipping | TextFormatFlags.PreserveGraphicsTranslateTransform);
				}

				protected internal virtual void OnHeaderClick(GridControl.GridEventArgs e) { }

				#region Properties
				/// <summary>
				/// The grid adds these spans when columns are added and walks them to map a grid
				/// column back to its column.
				/// </summary>
				public virtual int GridColumnsNeeded { get { return 1; } }
				protected new DataGridControl Grid { get { return (DataGridControl) base.Grid; } }
				public int Index { get { return iColumn; } }
				/// <summary>
				/// These setters run layout again only on a real change, and only when the column
				/// belongs to a grid.
				/// </summary>
				public int MinimumWidth { get { return cMinimumWidthPixels; } set { if (cMinimumWidthPixels != value) { cMinimumWidthPixels = value; if (Grid != null) Grid.PerformLayout(); } } }
				public int PreferredWidth { get { return cWidthPreferred; } set { if (cWidthPreferred != value) { cWidthPreferred = value; if (Grid != null) Grid.PerformLayout(); } } }
				public bool Hidden { get { return fHidden; } set { if (fHidden != value) { fHidden = value; if (Grid != null) Grid.PerformLayout(); } } }
				public bool Visible { get { return !Hidden; } set { Hidden = !value; } }
			
				public string DataMember { get { return strDataMember; } set { strDataMember = value; } }

				/// <summary>
				/// -1 means the data member's value is used as is; any other value picks that
				/// element from the list the data member returns.
				/// </summary>
				int _arrayIndex = -1;
				public int ArrayIndex {
					get { return _arrayIndex; }
					set { _arrayIndex = value; }
				}

				public bool HasArrayIndex { get { return _arrayIndex != -1; } }

				public string Tooltip { get; set; }

				public string TooltipTitle { get; set; }
			
				/// <summary>
				/// A column with a tooltip shows a screen tip offset 46 pixels down from the
				/// pointer; any other column hides the screen tip.
				/// </summary>
				protected internal override void OnMouseMove(DataGridControl.GridEventArgs e) {
					base.OnMouseMove(e);
					if (!string.IsNullOrEmpty(Tooltip))
						ScreenTip.ShowShortly(TooltipTitle, Tooltip, Grid, Drawing.OffsetBy(e.LocationClient, 0, +46), true);
					else ScreenTip.HideShortly();
				}

				public FitType Fit { get { return fit; } set { if (fit != value) { fit = value; if (Grid != null) Grid.PerformLayout(); } } }
				/// <summary>
				/// FillWeight and FixedWeight both read the same preferred width, and setting
				/// either one also switches the fit type.
				/// </summary>
				public int FillWeight { get { return PreferredWidth; } set { this.Fit = FitType.Proportional; this.PreferredWidth = value; } }
				public int FixedWeight { get { return PreferredWidth; } set { this.Fit = FitType.Exact; this.PreferredWidth = value; } }

				public string Name { get { return strName; } set { strName = value; InvalidateGrid(); } }
				public System.Drawing.Font Font { get { return font; } set { font = value; InvalidateGrid(); } }
				/// <summary>
				/// Falls back to the grid font when the column has no font of its own.
				/// </summary>
				public System.Drawing.Font DisplayFont { get { return font == null ? Grid.Font : font; } }
				public HorizontalAlignment Alignment { get { return sa; } set { sa = value; } }
				public HorizontalAlignment HeaderAlignment { get { return saHeader; } set { saHeader = value; } }
				
				internal HorizontalAlignment saHeader = HorizontalAlignment.Center;
				/// <summary>
				/// Gives null when no list is bound, and also when the column has neither a data
				/// member nor a FetchValue handler on the grid.
				/// </summary>
				public object GetValue(int r) {
					if (Grid._list != null) {
						object oRow = GetRowObject(r);
						if (strDataMember != null) {
							object o = (oRow == null ? oNewDisplayValue : Reflection.Get(oRow, strDataMember));

							// Yields null when the value is not a list or is shorter than
							// ArrayIndex + 1.
							if (HasArrayIndex)
								o = o is System.Collections.IList && ArrayIndex < ((System.Collections.IList) o).Count ? ((System.Collections.IList) o)[ArrayIndex] : null;
							return o;
						}
						else if (Grid._fetchValue != null) {
							return oRow == null ? oNewDisplayValue : Grid._fetchValue(this, oRow, r);
						}
					}
					return null;
				}

				public object GetRowObject(int r) { return Grid.GetRowObject(r); }
				
				public void SetValue(int r, object v) { SetValue(r, v, false); }

				public void SetValue(int r, object v, bool fPassOnExceptions) {
					{
						object oRow = Grid[r];
						// Stores only through a data member or the StoreValue handler, and only
						// into a row that is not read-only.
						if ((strDataMember != null || Grid._storeValue != null) && !IsReadOnly(oRow)) {
							object vOld = GetValue(r);
							bool fChanged = vOld == null || !vOld.Equals(v);
							// A null old value always counts as changed, but when either side is a
							// string the write is skipped if both convert to empty text; e.g. null
							// replaced by "" gives Convert.ToString values "" and "", so nothing
							// is stored.
							if (fChanged && (vOld is string || v is string ? (!string.IsNullOrEmpty(Convert.ToString(vOld)) || !string.IsNullOrEmpty(Convert.ToString(v))) && fChanged : fChanged)) {
								// Storing a value into the pending new item keeps it, because
								// CheckForRollbackNew only removes an item that is still marked
								// here.
								Grid.oNewToRollback = null;
								// With an array index the value goes into the list held by the
								// data member; otherwise the property is set by reflection, or the
								// StoreValue handler stores it.
								voidmethod sv = delegate() {
									if (strDataMember != null) {
										if (HasArrayIndex) {
											((System.Collections.IList) Reflection.Get(oRow, strDataMember))[ArrayIndex] = v;
										}
										else Reflection.SetProperty(oRow, strDataMember, v);
									}
									else if (Grid._storeValue != null) Grid._storeValue(this, oRow, r, v);
								};
								// The grid's exception handling runs the store, and
								// fPassOnExceptions is passed on to it.
								Grid.NotifyErrorHandlerOfExceptions(sv, fPassOnExceptions);
							
								if (fChanged)
									OnChangedValue(r, fChanged);
							}
						}
					}
				}

				/// <summary>
				/// Repaints every cell, places any open cell editor again and raises the grid's
				/// ObjectChanged for the row's object.
				/// </summary>
				protected void OnChangedValue(int r, bool fChanged) {
					object oRow = Grid[r];
					Grid.panelCells.Invalidate();
					Grid.RepositionCellEditor();
					Grid.OnObjectChanged(this, oRow);
				}

				internal void InvalidateRow(int r) {
					Grid.Invalidate(Grid.Cells(new GridControl.Cell.RowRange(r)));
				}

				private string strForceReadOnlyProperty;

				bool fReadOnly;
				public bool ForceReadOnly { get { return fReadOnly; } set { fReadOnly = value; } }
				public string ForceReadOnlyProperty { get { return strForceReadOnlyProperty; } set { strForceReadOnlyProperty = value; } }
				
				/// <summary>
				/// Read-only when forced or with no list bound. Without a StoreValue handler or
				/// array index it is also read-only when the member cannot be set on the object, or
				/// when the ForceReadOnlyProperty reads true (that property must hold a bool). A
				/// CanEditValue handler can reject a non-null object; a null object skips all
				/// per-object checks.
				/// </summary>
				public bool IsReadOnly(object o) { return fReadOnly || Grid._list == null || Grid._storeValue == null && o != null && !HasArrayIndex && (!Reflection.CanSetProperty(o, strDataMember) || !string.IsNullOrEmpty(ForceReadOnlyProperty) && (bool) Reflection.Get(o, ForceReadOnlyProperty)) || !(CanEditValue == null || o == null || CanEditValue(o)); }

				public delegate bool CanEditValueHandler(object o);
				/// <summary>
				/// With several subscribers only the last handler's result counts, as with any
				/// multicast delegate that returns a value.
				/// </summary>
				public event CanEditValueHandler CanEditValue;

				/// <summary>
				/// Shifted one pixel left of the header cells.
				/// </summary>
				public System.Drawing.Rectangle HeaderDisplayRectangle { get { return Drawing.OffsetBy(Grid.GetRectangle(this.HeaderCells), -1, 0); } }
				/// <summary>
				/// Header cells sit in row -1, the single header row, and span every grid column
				/// this column needs.
				/// </summary>
				public GridControl.Cell.Range HeaderCells { get { return new GridControl.Cell.Range(iColumn, -1, GridColumnsNeeded, 1); } }

				public void InvalidateHeader() { Grid.Invalidate(HeaderCells); }

				protected void InvalidateGrid() { if (Grid != null) Grid.Invalidate(); }
				#endregion
			}
		}
}
