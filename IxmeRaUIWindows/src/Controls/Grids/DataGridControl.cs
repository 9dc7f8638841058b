/*
 * Displays a bound list with one item per row, or per group of stacked rows when columns sit on
 * several header rows, using Column objects as cell handlers. DataSource and DataSourceMember
 * resolve to an IList through ListBindingHelper, and IBindingList change events drive relayout and
 * selection pruning. When the list allows additions, a trailing addition row appears; entering it
 * calls IBindingList.AddNew, and the new item stays pending in oNewToRollback until a value is
 * written, or is removed when the active row moves away or focus leaves. Selection is held as row
 * objects and kept in step with list changes and active-cell moves. Rows can be reordered by
 * dragging, and column widths are split between Exact and Proportional columns.
 */
namespace IxmeRa.UI.Windows.Controls.Grids
{
	using System;
	using System.Collections;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Drawing;
	using IxmeRa.Stdlib;
	using IxmeRa.Stdlib.Collections;
	using IxmeRa.Stdlib.GDI;
	using IxmeRa.Stdlib.UI;
	using System.Collections.Generic;

	[ComplexBindingProperties ( "DataSource", "DataSourceMember" )]
	public partial class DataGridControl : GridControl
	{
		// INPUT properties
		public bool AutoHeight { get; set; }

		/// <summary>
		/// Cached default row height; 0 means recompute, and font changes reset it before relayout.
		/// </summary>
		private int _hDefaultRow;
		protected override void OnFontChanged ( EventArgs e )
		{
			base.OnFontChanged ( e );
			_hDefaultRow = 0;
			LayoutChanged ( );
			Invalidate ( true );
		}
		protected override void OnHandleCreated ( EventArgs e )
		{
			base.OnHandleCreated ( e );
		}
		/// <summary>
		/// Font height plus 6 pixels, passed through UI.ScaleFrom96DPI; a 13-pixel font gives 19
		/// before scaling.
		/// </summary>
		int DefaultRowHeight
		{
			get
			{
				if ( _hDefaultRow == 0 )
				{
					_hDefaultRow = UI.ScaleFrom96DPI ( this.Font.Height + 6 );
				}

				return _hDefaultRow;
			}
		}
		/// <summary>
		/// Read by LayoutChanged and AllowablePasteRange when deciding whether to count the
		/// addition row.
		/// </summary>
		bool fAutoAdd = true;

		/// <summary>
		/// Sets up one header row (index -1) at default height and no header columns, then sizes
		/// rows to the current list.
		/// </summary>
		public DataGridControl ( )
		{
			FirstMouseDownTakesFocus = false;
			showSelectionRange = _allowDragExtendSelection = false;
			fAllowActiveCellInHeaders = false;
			penGrid = new Pen ( Color.FromArgb ( 212, 214, 217 ) );
			Rows.CountHeaders = 1;
			this.Columns.CountHeaders = 0;
			Rows[ -1 ] = DefaultRowHeight;
			LayoutChanged ( );
		}

		/// <summary>
		/// Additions need NoAdditions off, an IBindingList with AllowNew, and fewer items than
		/// MaximumRows; with MaximumRows 5 and 5 items, no addition row appears.
		/// </summary>
		protected override bool AllowInsertRows
		{
			get
			{
				return fNoAdditions == false && _list is IBindingList && ((IBindingList)_list).AllowNew && ListCount < MaximumRows;
			}
		}
		bool fNoAdditions;
		public bool NoAdditions
		{
			get
			{
				return fNoAdditions;
			}
			set
			{
				fNoAdditions = value;
			}
		}

		/// <summary>
		/// Removal needs NoDeletions off and an IBindingList whose AllowRemove is true; any other
		/// list disallows it.
		/// </summary>
		protected override bool AllowRemoveRows
		{
			get
			{
				bool fAllowed = false;

				if ( fNoDeletions == false )
				{
					if ( _list != null )
					{
						if ( _list is IBindingList )
						{
							fAllowed = ( ( IBindingList )_list ).AllowRemove;
						}
					}
				}

				return fAllowed;
			}
		}
		bool fNoDeletions;
		public bool NoDeletions
		{
			get
			{
				return fNoDeletions;
			}
			set
			{
				fNoDeletions = value;
			}
		}

		int _maximumRows = Int32.MaxValue;
		public int MaximumRows
		{
			get
			{
				return _maximumRows;
			}
			set
			{
				_maximumRows = value;
			}
		}

		// INPUT properties
		public bool ShowColumnHeaders
		{
			// Headers count as shown whenever the header row height is non-zero.
			get
			{
				return Rows[-1] > 0;
			}
			set
			{
				Rows[-1] = ( value == true ? DefaultRowHeight : 0 );

				PerformLayout ( this, null );
			}
		}

		bool fAllowRowSelection;
		public bool AllowRowSelection
		{
			get
			{
				return fAllowRowSelection;
			}
			set
			{
				fAllowRowSelection = value;
			}
		}
		public bool ShowSelectionWhenFocussedOnly = true;
		/// <summary>
		/// The last row counts as the addition row whenever insertions are allowed; while a new
		/// item is pending, LayoutChanged adds no extra row, so that row is the pending item
		/// itself.
		/// </summary>
		public bool IsAdditionRow ( int r )
		{
			return AllowInsertRows && r == Rows.Count - 1;
		}
		/// <summary>
		/// Out-of-range indices, including the addition row and headers, give null rather than
		/// throwing.
		/// </summary>
		public object this[ int r ]
		{
			get
			{
				return r >= 0 && r < ListCount ? _list[ r ] : null;
			}
		}

		// INPUT properties
		bool _readOnly;
		/// <summary>
		/// Turning read-only on ends any cell edit through EditCellEnd(false) before repainting.
		/// </summary>
		public bool ReadOnly
		{
			get
			{
				return _readOnly;
			}
			set
			{
				_readOnly = value;

				if ( value )
				{
					EditCellEnd ( false );
				}

				Invalidate ( );
			}
		}

		/// <summary>
		/// Starts left of the first column on the last row and steps right to the first cell
		/// CanActivate accepts.
		/// </summary>
		public void AddRow ( )
		{
			ActiveCell = Cells ( -1, Rows.Count - 1 ).MoveTo ( CanActivate, ActiveCellRange, 1, 0 );
		}

		public void RemoveSelected ( )
		{
			// Copied because removing items raises ListChanged, which prunes alSelected while this
			// loop would still be enumerating it.
			List<object> alRemove = new List<object>( alSelected );

			// Remember where the cellreader was in relation to the underlying list.
			GridControl.Cell.Range cr = this.ActiveCell;

			// Run through the data list.  When we find a record we are about to remove,
			//  ...increment the cr.Row so that the cell reader doesn't drop off
			//  ...the active row list.
			for ( int i = cr.Row - 1; i >= 0; i-- )
			{
				if ( alRemove.Contains ( this[ i ] ) )
				{
					cr = cr.OffsetBy ( 0, 1 );
				}
			}

			foreach ( object oRemove in alRemove )
			{
				_list.Remove ( oRemove );
			}

			ActiveCell = cr.OffsetBy ( 0, cr.Row == Rows.Count ? 1 : 0 );
		}

		/// <summary>
		/// Removal goes ahead only if removals are allowed, the active row is not the addition row,
		/// the current edit commits, and any QueryCanRemoveItem handler agrees.
		/// </summary>
		public void RemoveCurrentRow ( )
		{
			if ( AllowRemoveRows )
			{
				// Sorry, you dont delete "Add new" rows 
				if ( !IsAdditionRow ( ActiveCell.TopLeft.Row ) )
				{
					if ( EditCellEnd ( true ) )
					{
						if ( ( QueryCanRemoveItem == null ) || QueryCanRemoveItem ( _list[ ActiveCell.TopLeft.Row ] ) )
						{
							NotifyErrorHandlerOfExceptions ( delegate
							{
								_list.RemoveAt ( ActiveCell.TopLeft.Row );
								LayoutChanged ( );

								// Did they just delete the last row? Move up off the "Add Row"
								if ( IsAdditionRow ( ActiveCell.TopLeft.Row ) && ActiveCell.TopLeft.Row > 0 )
								{
									ActiveCell = ActiveCell.MoveTo ( CanActivate, ActiveCellRange, 0, -1 );
								}
								else
								{
									// Re-announces the same range so the row now under the active
									// cell is treated as newly activated.
									OnActiveCellChanged ( new Cell.Range.ChangedEventArgs ( ActiveCell, ActiveCell, true ) );

									// Make sure the active cell is still inside the rows
									if ( ActiveCell.Row >= Rows.Count )
									{
										ActiveCell = ActiveCell.MoveTo ( CanActivate, ActiveCellRange, 0, -1 );
									}
								}

								// Raised with null column and object to signal a structural change
								// rather than a value edit.
								OnObjectChanged ( null, null );
							}, false );
						}
					}
				}
			}
		}

		/// <summary>
		/// True only when validating every cell yields no error.
		/// </summary>
		public bool IsAllValid ( )
		{
			return Validate ( AllCells ) == null;
		}

		public event CanRemoveItemHandler QueryCanRemoveItem;
		public event ObjectChangedHandler ObjectChanged;

		internal void OnObjectChanged ( Column c, object o )
		{
			if ( ObjectChanged != null )
			{
				ObjectChanged ( c, o );
			}
		}

		public event FetchValueHandler FetchValue;
		public event StoreValueHandler StoreValue;
		public event ValidateValueHandler ValidateValue;

		protected Cell.Error OnValidateValue ( Cell.Range cr, Column col, object o, int colOffset )
		{
			// No validation runs without a handler, for a null row object, or for the pending new
			// item, so a blank new row never reports errors.
			return ValidateValue == null || o == null || o == oNewToRollback ? null : ValidateValue ( cr, col, o, colOffset );
		}
		#region Data source
		object oDataSource;

		// Flags so that the auto add/remove of the OnChanged doesn't trigger list events
		bool _changingList;

		[
		Category ( "Data" ),
		AttributeProvider ( typeof ( IListSource ) )
		]
		public object DataSource
		{
			get
			{
				return oDataSource;
			}
			set
			{
				// Also reruns when the same non-BindingSource object is assigned again, so
				// reassigning a plain list refreshes the grid. The old BindingSource's ListChanged
				// handler is removed before the source is replaced.
				if ( oDataSource != value || ( ( null != oDataSource ) && !( oDataSource is BindingSource ) ) )
				{
					this.EditCellEnd ( false );

					BindingSource bindSourceOld = oDataSource as BindingSource;
					if ( bindSourceOld != null )
					{
						bindSourceOld.ListChanged -= new ListChangedEventHandler ( DataSourceChanged );
					}

					oDataSource = value;

					BindingSource bindSourceNew = oDataSource as BindingSource;
					if ( bindSourceNew != null )
					{
						bindSourceNew.ListChanged += new ListChangedEventHandler ( DataSourceChanged );
					}
					this.UpdateDataSourceBinding ( );
				}
			}
		}

		/// <summary>
		/// Any change reported by a BindingSource re-resolves the list, since the source may now
		/// expose a different one.
		/// </summary>
		private void DataSourceChanged ( object sender, ListChangedEventArgs e )
		{
			this.UpdateDataSourceBinding ( );
		}

		string strDataSourceMember;
		[
		Category ( "Data" ),
		Editor ( "System.Windows.Forms.Design.DataMemberListEditor", typeof ( System.Drawing.Design.UITypeEditor ) ),
		]
		public string DataSourceMember
		{
			get
			{
				return strDataSourceMember;
			}
			set
			{
				if ( strDataSourceMember != value )
				{
					strDataSourceMember = value;
					UpdateDataSourceBinding ( );
				}
			}
		}

		protected override void OnBindingContextChanged ( EventArgs e )
		{
			base.OnBindingContextChanged ( e );
			UpdateDataSourceBinding ( );
		}

		/// <summary>
		/// Rebinds when the resolved list differs or is not an IBindingList, since such lists raise
		/// no change events. It unhooks the old list, resolves again, unwraps a BindingSource to
		/// its List, hooks ListChanged, drops selected items no longer present and relays rows.
		/// </summary>
		private void UpdateDataSourceBinding ( )
		{
			IList list = ( oDataSource == null ) ? null : ListBindingHelper.GetList ( oDataSource, strDataSourceMember ) as IList;
			if ( ( _list != list ) || ( list != null && !( list is IBindingList ) ) )
			{
				if ( _list is IBindingList )
				{
					( ( IBindingList )_list ).ListChanged -= ListChanged;
				}

				_list = ( oDataSource == null ) ? null : ListBindingHelper.GetList ( oDataSource, strDataSourceMember ) as IList;

				// support BindingSources too
				if ( _list is BindingSource )
				{
					_list = ( ( BindingSource )_list ).List;
				}

				if ( _list is IBindingList )
				{
					( ( IBindingList )_list ).ListChanged += ListChanged;
				}

				RemoveUnavilableSelected ( );

				// Don't lay out a disposed control
				if ( !IsDisposed )
				{
					LayoutChanged ( );
				}
			}
		}
		#endregion

		/// <summary>
		/// The i-- keeps the index on the element that slid into the removed slot; SelectionChanged
		/// is raised only when the count changed.
		/// </summary>
		void RemoveUnavilableSelected ( )
		{
			int cInitial = alSelected.Count;
			for ( int i = 0; i < alSelected.Count; i++ )
			{
				if ( !ListContains ( alSelected[ i ] ) )
				{
					alSelected.Remove ( alSelected[ i-- ] );
				}
			}

			if ( cInitial != alSelected.Count )
			{
				RaiseSelectionChanged ( );
			}}

		/// <summary>
		/// Ignored while MoveRow reorders the list. Additions relayout, item edits just repaint,
		/// and property-descriptor changes are ignored; resets, deletions and moves relayout, put
		/// the active cell back on the active row object's new index and prune the selection.
		/// </summary>
		private void ListChanged ( object sender, ListChangedEventArgs e )
		{
			if ( !_changingList )
			{
				switch ( e.ListChangedType )
				{
					case ListChangedType.ItemAdded:
						LayoutChanged ( );
						break;

					case ListChangedType.ItemChanged:
						Invalidate ( );
						break;

					case ListChangedType.PropertyDescriptorAdded:
						break;

					case ListChangedType.PropertyDescriptorDeleted:
						break;

					case ListChangedType.PropertyDescriptorChanged:
						break;

					default:
						LayoutChanged ( );

						int r = ListIndexOf ( _activeRow );
						if ( r >= 0 )
						{
							ActiveCell = Cells ( ActiveCell.Column, r );
						}

						RemoveUnavilableSelected ( );
						break;
				}

				// Keep the selection and the cell active
				_activeRow = this[ ActiveCell.Row ];
				if ( alSelected != null && _list != null )
				{
					// Remove from the selection if the item was removed
					alSelected.RemoveAll ( o => { return !_list.Contains ( o ); } );

					if ( _activeRow != null )
					{
						// Make sure the selection at least contains the cell reader
						alSelected.AddOnce ( _activeRow );
					}

					RaiseSelectionChanged ( );
				}
			}
		}

		/// <summary>
		/// Layers: base fill, then per-cell editable or read-only brushes, the hover glyph over the
		/// hovered row, the selected-row glyph, and finally grid lines or per-item outlines.
		/// </summary>
		protected override void PaintCellsBackground ( Graphics g, Cell.Range cr )
		{
			// Paint the background
			g.FillRectangle ( cRowsPerItem == 1 ? brBackground : Brushes.White, GetRectangle ( cr ) );

			// Overlay the readonly columns
			foreach ( Cell.Range crLoop in IterateMergedCells ( cr ) )
			{
				g.FillRectangle ( GetCellHandler ( crLoop ).CanEdit ( crLoop ) ? brNonActivateCellBackground : brReadOnlyCellBackground, GetRectangle ( crLoop ).ToInclusive ( ) );
			}

			if ( HoverCell.IsValid )
			{
				glyphHovered.Render ( this, g, GetRectangle ( EntireRow ( HoverCell.Row ) ).ToInclusive ( ) );
			}

			// With ShowSelectionWhenFocussedOnly set, selected rows are highlighted only while
			// focus is inside the control.
			if ( !ShowSelectionWhenFocussedOnly || ContainsFocus )
			{
				foreach ( Cell.Range crLoop in IterateEntireRows ( cr ) )
				{
					if ( crLoop.Row >= 0 && IsSelected ( GetRowObject ( crLoop.Row ) ) )
					{
						glyphSelected.Render ( this, g, GetRectangle ( crLoop ).ToInclusive ( ) );
					}
				}
			}

			if ( cRowsPerItem == 1 )
			{
				PaintCellsGrid ( g, cr, penGrid );
			}
			else
			{

				// Outline each column cell, then the whole item
				for ( int iRow = cr.from.Row; iRow <= cr.to.Row; iRow++ )
				{
					foreach ( Column c in alcColumns )
					{
						g.DrawRectangle ( penGrid, GetRectangle ( Cells ( c.iColumn, iRow ) ) );
					}

					g.DrawRectangle ( penDivider, GetRectangle ( Cells ( new Cell.RowRange ( iRow ) ) ) );
				}
			}
		}

		static readonly Elegant.Ui.Glyph glyphSelected = Elegant.Ui.SkinManager.GetGlyph ( "ComboBoxDropDownList.ListItem.Selection" );
		static readonly Elegant.Ui.Glyph glyphHovered = Elegant.Ui.SkinManager.GetGlyph ( "ComboBoxDropDownList.Hovered.Background" );

		const int dropCaretCapHeight = 16;
		/// <summary>
		/// Hatched 3-pixel pen for the drag drop marker.
		/// </summary>
		static readonly Pen penDrop = new Pen ( new System.Drawing.Drawing2D.HatchBrush ( System.Drawing.Drawing2D.HatchStyle.Percent50, Color.DarkGray ), 3 );
		internal static Brush brNonActivateCellBackground = IxmeRa.Stdlib.GDI.Paint.CreateBrush ( SystemColors.Window );

		protected override void PaintCellsForeground ( Graphics g, Cell.Range cr )
		{
			base.PaintCellsForeground ( g, cr );

			// While dragging, a horizontal line marks the top of the target row, with 8-pixel caps
			// above and below at both ends.
			if ( fStartedDrag )
			{
				Rectangle rc = GetRectangle ( new Cell.Range ( 0, crDragCurrent.Top, Columns.Count, 1 ) ).AdjustRight ( -2 );

				g.DrawLine ( penDrop, rc.Left, rc.Top - 8, rc.Left, rc.Top + 8 );
				g.DrawLine ( penDrop, rc.Right, rc.Top - 8, rc.Right, rc.Top + 8 );
				g.DrawLine ( penDrop, rc.Left, rc.Top, rc.Right, rc.Top );
			}
		}

		/// <summary>
		/// Drawn only while focused; the rectangle is made inclusive and shrunk by one pixel on the
		/// right and bottom so the 2-pixel pen stays inside the cell.
		/// </summary>
		protected override void PaintActiveSelection ( Graphics g )
		{
			if ( ActiveCell.IsValid && Focused )
			{
				Rectangle rc = GetRectangle ( ActiveCell );
				rc = rc.ToInclusive ( ).InflateBy ( 0, 0, -1, -1 );
				g.DrawRectangle ( penBorder, rc );
			}
		}

		public Pen penBorder = new Pen ( Color.FromArgb ( 80, 80, 80 ), 2 );

		/// <summary>
		/// For stacked items, x comes from the columns' rc, and y adds the column's rc offset to
		/// the row offset scaled by cRowsPerItem, since each list row occupies that many display
		/// rows. A range taller than one default row spans the full panel width.
		/// </summary>
		protected override Rectangle VirtualToScreen ( Cell.Range rg )
		{
			if ( cRowsPerItem > 1 )
			{
				Rectangle rcLeft = alcColumns[ Math.Min ( alcColumns.Count - 1, rg.from.Column ) ].rc;
				Rectangle rcRight = alcColumns[ Math.Min ( alcColumns.Count - 1, rg.to.Column ) ].rc;

				int xCell = rcLeft.Left;
				int wCell = rcRight.Right;
				int yCell = Rows.Sum ( rg.from.Row ) * cRowsPerItem + ( Rows[ rg.from.Row ] == 0 ? 0 : rcLeft.Top );
				int hCell = Rows.Sum ( rg.to.Row ) * cRowsPerItem + ( Rows[ rg.to.Row ] == 0 ? 0 : rcRight.Bottom );

				if ( hCell > ( yCell + DefaultRowHeight ) )
				{
					xCell = 0;
					wCell = panelCells.Width;
				}

				return new Rectangle ( xCell, yCell, wCell - xCell, hCell - yCell );
			}
			else
			{
				return base.VirtualToScreen ( rg );
			}
		}

		/// <summary>
		/// Walks rows summing y, where each row is its height times cRowsPerItem, then columns
		/// summing x. The last row gets one extra pixel, and a column ending exactly at the panel
		/// edge gets two. With fIncludePointIfOutside, points past the edges snap to the first or
		/// last cell. With fRoundToNearest, a point past a cell's midpoint returns the next one: x
		/// 60 in a 100-wide column at 0 gives the next column.
		/// </summary>
		public override Cell.Range FindCell ( Point xy, bool fIncludePointIfOutside, bool fRoundToNearest )
		{
			int rOn = -Rows.CountHeaders, yOn = 0;
			for ( ; rOn < Rows.Count; rOn++ )
			{
				if ( xy.Y >= yOn )
				{
					if ( xy.Y < ( yOn + Rows[ rOn ] * cRowsPerItem + ( rOn == Rows.Count - 1 ? 1 : 0 ) ) ||
						 ( fIncludePointIfOutside && ( rOn == Rows.Count - 1 || ( rOn == 0 && xy.Y < yOn ) ) ) )
					{
						int colOn = -this.Columns.CountHeaders, xOn = 0;
						int rHeaderItem = 0;
						for ( ; colOn < Columns.Count; colOn++ )
						{
							if ( xy.X >= xOn )
							{
								if ( xy.X < xOn + Columns[ colOn ] + ( xOn + Columns[ colOn ] == panelCells.Width ? 2 : 0 ) ||
									 ( fIncludePointIfOutside && ( colOn == Columns.Count - 1 || ( colOn == 0 && xy.X < xOn ) ) ) )
								{
									if ( xy.Y >= yOn )
									{
										// Fudge factor for user to be able to satisfy being over the last result ... is it the last row?
										if ( xy.Y < ( yOn + Rows[ rOn ] + ( rOn == Rows.Count - 1 ? 1 : 0 ) ) ||
											 ( fIncludePointIfOutside && ( ( rOn == Rows.Count - 1 && rHeaderItem == cRowsPerItem - 1 ) || ( rOn == 0 && xy.Y < yOn && rHeaderItem == 0 ) ) ) )
										{
											return Cells (
												fRoundToNearest && xy.X >= xOn + Columns[ colOn ] / 2 ? colOn + 1 : colOn,
												fRoundToNearest && xy.Y >= yOn + Rows[ rOn ] / 2 ? rOn + 1 : rOn
												);
										}
									}
								}
							}

							xOn += Columns[ colOn ];
						}

						// Once the row matches, the search stops even if no column matched, so the
						// result is None.
						break;
					}
				}

				yOn += Rows[ rOn ] * cRowsPerItem;
			}

			return GridControl.Cell.Range.None;
		}

		protected override void PaintIntersection ( Graphics g, Cell.Range cr, Rectangle rcHeader )
		{
			PaintColumnHeaders ( g, cr, rcHeader );
		}

		/// <summary>
		/// Each visible column draws its own header as pressed, hot or normal; foreground painting
		/// follows so the drag marker is drawn over the headers.
		/// </summary>
		protected override void PaintColumnHeaders ( Graphics g, Cell.Range cr, Rectangle rcHeader )
		{
			for ( int i = 0; i < alcColumns.Count; i++ )
			{
				Column col = alcColumns[ i ];

				if ( col.Visible )
				{
					col.PaintHeader ( g, col == colMousePressed ? HeaderState.Pressed : ( col == colMouseOver ? HeaderState.Hot : HeaderState.Normal ) );
				}
			}

			PaintCellsForeground ( g, cr );
		}

		protected override void PaintRowHeaders ( Graphics g, Cell.Range cr, Rectangle rcHeader )
		{
			PaintCells ( g, cr, rcHeader );
		}

		Column colMouseOver;
		Column colMousePressed;

		/// <summary>
		/// Both the old and new hovered headers are invalidated so the hot state repaints.
		/// </summary>
		protected Column MouseOverColumn
		{
			set
			{
				if ( colMouseOver != value )
				{
					if ( colMouseOver != null )
					{
						colMouseOver.InvalidateHeader ( );
					}

					colMouseOver = value;

					if ( value != null )
					{
						value.InvalidateHeader ( );
					}
				}
			}
			get
			{
				return colMouseOver;
			}
		}

		/// <summary>
		/// Same invalidation pattern as MouseOverColumn, for the pressed state.
		/// </summary>
		protected Column MousePressedColumn
		{
			set
			{
				if ( colMousePressed != value )
				{
					if ( colMousePressed != null )
					{
						colMousePressed.InvalidateHeader ( );
					}

					colMousePressed = value;

					if ( value != null )
					{
						value.InvalidateHeader ( );
					}
				}
			}
			get
			{
				return colMousePressed;
			}
		}

		/// <summary>
		/// With no button down, only the hovered header is tracked. With the left button down after
		/// a possible drag start, an active drag updates the target, clamps it to the last real row
		/// (excluding the addition row), scrolls and repaints, and the move is not passed on;
		/// otherwise a move of more than one pixel starts the drag.
		/// </summary>
		protected override void OnGridMouseMove ( GridEventArgs e )
		{
			if ( e.Button == MouseButtons.None )
			{
				MouseOverColumn = e.IsOverCell && e.OverCell.Area == Cell.Range.Areas.ColumnHeaders ? GetColumn ( e.OverCell ) : null;
			}
			else if ( e.Button == MouseButtons.Left && crDragStart != Cell.Range.None )
			{
				if ( fStartedDrag )
				{
					if ( e.IsOverCell && e.OverCell.Area == Cell.Range.Areas.Cells )
					{
						crDragCurrent = e.BetweenCell;

						int cRow = Rows.Count - ( AllowInsertRows ? 1 : 0 );
						if ( crDragCurrent.Row > cRow )
						{
							crDragCurrent.Row = cRow;
						}

						ScrollIntoView ( crDragCurrent, true );
						Invalidate ( );
					}

					return;
				}
				else if ( Math.Abs ( e.Location.X - ptStart.X ) > 1 || Math.Abs ( e.Location.Y - ptStart.Y ) > 1 )
				{
					StartDragDrop ( );
					return;
				}
			}

			base.OnGridMouseMove ( e );
		}

		/// <summary>
		/// A header click records the pressed column, calls its OnHeaderClick, captures the mouse
		/// and stops. A click on a data row may begin a reorder, except on the addition row.
		/// </summary>
		protected override void OnGridMouseDown ( GridEventArgs e )
		{
			if ( e.Button == MouseButtons.Left && e.IsOverCell )
			{
				if ( e.OverCell.Area == Cell.Range.Areas.ColumnHeaders )
				{
					MousePressedColumn = GetColumn ( e.OverCell );
					MousePressedColumn.OnHeaderClick ( e );

					e.Capture ( );
					return;
				}
			}

			if ( e.Button == MouseButtons.Left && AllowRowReorder && e.IsOverCell )
			{
				if ( !IsAdditionRow ( e.OverCell.Row ) )
				{
					SetupPossibleDragStart ( e.Location, e.OverCell );
				}
			}

			base.OnGridMouseDown ( e );
		}

		bool fAllowRowReorder = true;
		public bool AllowRowReorder
		{
			get
			{
				return fAllowRowReorder;
			}
			set
			{
				fAllowRowReorder = value;
			}
		}

		/// <summary>
		/// One static timer serves every grid instance; the handler is removed before being added
		/// so this instance never subscribes twice.
		/// </summary>
		private static readonly Timer timerDrag = new Timer ( );
		private void SetupPossibleDragStart ( Point pt, Cell.Range cr )
		{
			this.fStartedDrag = false;
			this.crDragCurrent = this.crDragStart = cr;
			this.ptStart = pt;

			dragStartPending = true;
			this.Capture = true;

			timerDrag.Tick -= new EventHandler ( timerDrag_Tick );
			timerDrag.Tick += new EventHandler ( timerDrag_Tick );

			// Holding the button still for 700 ms starts a drag, as does moving more than a pixel.
			timerDrag.Interval = 700;
			timerDrag.Start ( );
		}

		private void timerDrag_Tick ( object sender, EventArgs e )
		{
			timerDrag.Stop ( );

			if ( dragStartPending )
			{
				StartDragDrop ( );
			}
		}

		bool fStartedDrag;
		bool dragStartPending;

		Cell.Range crDragStart;
		Cell.Range crDragCurrent;
		Point ptStart;

		/// <summary>
		/// Clears the pending flag and stops the timer; the move cursor and repaint happen only
		/// once per drag.
		/// </summary>
		private void StartDragDrop ( )
		{
			dragStartPending = false;

			// This line is needed to suppress ActiveCell being moved, since MouseDown
			// isn't all the way through executing at this point.
			this.crActiveWhenMouseDown = GridControl.Cell.Range.None;

			timerDrag.Stop ( );

			if ( !fStartedDrag )
			{
				Cursor = cursorMove;
				fStartedDrag = true;

				Invalidate ( );
			}
		}

		/// <summary>
		/// When the drop lands below the start row, the target drops by one because removing the
		/// start row shifts later rows up: start 2, target 5 gives MoveRow(2, 4).
		/// </summary>
		private void EndDragDrop ( bool fCancel )
		{
			dragStartPending = false;

			if ( fStartedDrag )
			{
				fStartedDrag = false;

				if ( !fCancel )
				{
					MoveRow ( crDragStart.Top, crDragCurrent.Top <= crDragStart.Top ? crDragCurrent.Top : crDragCurrent.Top - 1 );
				}

				this.crDragStart = Cell.Range.None;

				Invalidate ( );
			}
		}

		protected override Cursor AreaCursor ( Cell.Range.Areas a )
		{
			// The move cursor overrides area cursors for the whole drag.
			return fStartedDrag ? cursorMove : base.AreaCursor ( a );
		}

		public void MoveSelectedRowsUp ( )
		{
			MoveSelectedRows ( -1 );
		}

		public void MoveSelectedRowsDown ( )
		{
			MoveSelectedRows ( 1 );
		}

		public void MoveSelectedRows ( int moveBy )
		{
			// Items move one at a time, the one furthest in the direction of travel first; an item
			// at the edge stays put because MoveRow ignores out-of-range targets.
			List<object> l = new List<object>( alSelected );
			// Sorting by list index, descending when moving down, moves the leading item first.
			// Rows 3 and 4 moving down go 4 to 5, then 3 to 4, so they never swap.
			l.Sort ( ( a, b ) => moveBy > 0 ? ListIndexOf ( b ).CompareTo ( ListIndexOf ( a ) ) : ListIndexOf ( a ).CompareTo ( ListIndexOf ( b ) ) );

			foreach ( object item in l )
			{
				int i = this.ListIndexOf ( item );
				MoveRow ( i, i + moveBy );
			}
		}

		/// <summary>
		/// Equal or out-of-range indices are ignored. _changingList keeps ListChanged from relaying
		/// out mid-move. The active row follows the list: with the active row at 5, moving 2 to 7
		/// gives 4, and moving 7 to 3 gives 6.
		/// </summary>
		public void MoveRow ( int from, int to )
		{
			if ( from != to && from >= 0 && from < _list.Count && to >= 0 && to < _list.Count )
			{
				try
				{
					_changingList = true;

					int nRowNew = this.ActiveCell.Row;
					if ( nRowNew == from )
					{
						// If the moved row was the active one, it needs to stay active
						nRowNew = to;
					}
					else
					{
						if ( from < nRowNew )
						{
							// If the moveupdown is happening "before" the selected row, the selected row moves up automatically
							nRowNew--;
						}

						if ( to <= nRowNew )
						{
							// If the row is inserted at or before the selected row, things move down
							nRowNew++;
						}
					}

					object o = _list[ from ];
					_list.RemoveAt ( from );
					_list.Insert ( to, o );

					Cell.Range cr = this.ActiveCell;
					cr.Row = nRowNew;
					this.ActiveCell = cr;
				}
				finally
				{
					_changingList = false;
				}
			}
		}

		/// <summary>
		/// Releasing the button commits any drag and clears the pressed header.
		/// </summary>
		protected override void OnGridMouseUp ( GridEventArgs e )
		{
			base.OnGridMouseUp ( e );

			EndDragDrop ( false );
			MousePressedColumn = null;
		}

		protected override void OnGridMouseLeave ( )
		{
			base.OnGridMouseLeave ( );

			this.MouseOverColumn = null;
		}

		public bool DeleteKeyRemovesRow = false;
		/// <summary>
		/// Delete-row, or clear-cell when DeleteKeyRemovesRow is set, removes the current row if
		/// removals are allowed; Cancel during a drag aborts it without moving.
		/// </summary>
		public override bool ExecuteAction ( KeyMapping.Action action )
		{
			if ( AllowRemoveRows )
			{
				if ( ( DeleteKeyRemovesRow && ( action == KeyMapping.Action.ClearCell ) ) || action == KeyMapping.Action.DeleteRow )
				{
					RemoveCurrentRow ( );
					return true;
				}
			}

			if ( action == KeyMapping.Action.Cancel && fStartedDrag )
			{
				EndDragDrop ( true );
				return true;
			}

			return base.ExecuteAction ( action );
		}

		/// <summary>
		/// Returns the underlying item from the list
		/// </summary>
		public object GetRowObject ( int r )
		{
			// The addition row maps to the pending new item, which is null when none is pending,
			// rather than to a list element.
			if ( IsAdditionRow ( r ) )
			{
				return oNewToRollback;
			}
			else
			{
				return this[ r ];
			}
		}

		/// <summary>
		/// A header column goes after existing header columns and grows the grid's header count;
		/// others are appended. cRowsPerItem grows to the highest header row plus one, so
		/// iHeaderRow 1 makes items two rows tall.
		/// </summary>
		public void AddColumn ( Column col, int iHeaderRow, bool headerColumn = false )
		{
			int index;
			if ( headerColumn )
			{
				index = this.Columns.CountHeaders;
				this.Columns.CountHeaders += col.GridColumnsNeeded;
			}
			else
			{
				index = alcColumns.Count;
				this.Columns.Count += col.GridColumnsNeeded;
			}

			col.gc = this;
			col.iHeaderRow = iHeaderRow;
			col.Fixed = headerColumn;
			cRowsPerItem = Math.Max ( cRowsPerItem, iHeaderRow + 1 );

			alcColumns.Insert ( index, col );
			PerformLayout ( );
		}

		public void RemoveColumn ( Column col )
		{
			this.Columns.Count -= col.GridColumnsNeeded;
			alcColumns.Remove ( col );
			PerformLayout ( );
		}

		public void AddColumn ( Column col, int iHeaderRow )
		{
			AddColumn ( col, iHeaderRow, false );
		}
		public void AddColumn ( Column col, bool headerColumn = false )
		{
			AddColumn ( col, 0, headerColumn );
		}

		public void AddColumns ( int iHeaderRow, params Column[] acol )
		{
			this.SuspendLayout ( );
			foreach ( Column col in acol )
			{
				AddColumn ( col, iHeaderRow );
			}
			this.ResumeLayout ( );
		}

		public void AddColumns ( params Column[] acol )
		{
			this.SuspendLayout ( );
			foreach ( Column col in acol )
			{
				AddColumn ( col, 0 );
			}
			this.ResumeLayout ( );
		}

		public void ClearColumns ( )
		{
			this.SuspendLayout ( );
			alcColumns.Clear ( );
			cRowsPerItem = 0;
			this.Columns.Count = 0;
			this.ResumeLayout ( );
		}

		readonly List<Column> alcColumns = new List<Column>( );
		/// <summary>
		/// Column positions start at minus the header count, and each column covers
		/// GridColumnsNeeded grid columns. With one single-width header column and then a two-wide
		/// column, grid column -1 maps to the first and 0 and 1 to the second; a column outside all
		/// spans gives null.
		/// </summary>
		public Column GetColumn ( Cell.Reference cr )
		{
			for ( int i = 0, cInitial = -this.Columns.CountHeaders; i < alcColumns.Count; i++ )
			{
				if ( cr.Column >= cInitial && cr.Column < cInitial + alcColumns[ i ].GridColumnsNeeded )
				{
					return alcColumns[ i ];
				}

				cInitial += alcColumns[ i ].GridColumnsNeeded;
			}

			return null;
		}
		public Column GetColumn ( GridControl.Cell.Range cr )
		{
			return GetColumn ( cr.TopLeft );
		}
		public Column GetColumn ( int i )
		{
			return alcColumns[ i ];
		}

		public event EventHandler PreferredSizeChanged;

		/// <summary>
		/// Row count is the list count plus one addition row only when inserts are allowed,
		/// auto-add is on, a list is bound, no new item is pending and AddNew is not running. Three
		/// items then give four rows. Every row is reset to the default height.
		/// </summary>
		protected internal void LayoutChanged ( )
		{
			using ( DeferredLayout.SuspendLayouts ( this, true ) )
			{
				Rows[ -1 ] = ShowColumnHeaders ? DefaultRowHeight : 0;

				Rows.Count = ListCount + ( AllowInsertRows && fAutoAdd && _list != null && oNewToRollback == null && !this._addingNew ? 1 : 0 );

				for ( int i = 0; i < Rows.Count; i++ )
				{
					Rows[ i ] = DefaultRowHeight;
				}
			}
		}

		protected override void OnGridDimensionsChanged ( )
		{
			base.OnGridDimensionsChanged ( );
			if ( PreferredSizeChanged != null )
			{
				PreferredSizeChanged ( this, EventArgs.Empty );
			}
		}

		/// <summary>
		/// Pasting never reaches the addition row.
		/// </summary>
		public override Cell.Range AllowablePasteRange
		{
			get
			{
				bool fAddRowPresent = AllowInsertRows && fAutoAdd && _list != null && oNewToRollback == null;

				return Cells (
					fAllowActiveCellInHeaders ? -this.Columns.CountHeaders : 0, fAllowActiveCellInHeaders ? -Rows.CountHeaders : 0,
					this.Columns.Count, Rows.Count - ( fAddRowPresent ? 1 : 0 ) );
			}
		}

		/// <summary>
		/// Base layout runs before and after width distribution so scroll ranges reflect the new
		/// widths. For each stacked row, Exact columns take their preferred width off the available
		/// space, and Proportional columns share the rest by weight, the last taking whatever
		/// remains. With 500 available, Exact 100, and weights 100 and 300: first gets 100/400 of
		/// 400 = 100, the last gets the remaining 300.
		/// </summary>
		protected override void LayoutInternal ( )
		{
			using ( this.SuspendDrawing ( ) )
			{
				using ( DeferredLayout.SuspendLayouts ( this ) )
				{
					// First pass the layout out to get the scroll mins and maxes
					base.LayoutInternal ( );

					// Lay out each header row of the items in turn
					for ( int iColumn = -this.Columns.CountHeaders, iRow = 0; iRow < cRowsPerItem; iRow++ )
					{
						// Space shrinks by the vertical scrollbar when one is shown.
						int wWidthTotal = PanelLayoutRectangle.Width + 1 - ( _hasVerticalScroll ? vscrollbar.Width : 0 );

						int wWidthFixed = 0;
						int wTotalWeight = 0;
						for ( int i = 0; i < alcColumns.Count; i++ )
						{
							Column col = alcColumns[ i ];

							if ( col.iHeaderRow != iRow )
							{
								continue;
							}

							// Grid column indices are assigned consecutively across all stacked
							// rows, hidden columns included.
							col.iColumn = iColumn;
							iColumn += col.GridColumnsNeeded;

							// Hidden columns always have widths of 0
							if ( col.fHidden )
							{
								continue;
							}

							if ( col.fit == Column.FitType.Exact )
							{
								// Reduce the amount of space we have to play with to account for other columns
								wWidthTotal -= col.PreferredWidth;
							}
							else
							{
								wWidthFixed += col.PreferredWidth;
								wTotalWeight++;
							}
						}

						int xLeft = 0;
						for ( int i = 0; i < alcColumns.Count; i++ )
						{
							Column col = alcColumns[ i ];

							if ( col.iHeaderRow != iRow )
							{
								continue;
							}

							if ( col.fHidden )
							{
								col.Width = 0;
							}
							else
							{
								if ( col.fit == Column.FitType.Exact )
								{
									col.Width = col.PreferredWidth;
								}
								else
								{
									wTotalWeight--;
									if ( wTotalWeight == 0 )
									{
										col.Width = Math.Max ( wWidthTotal, col.cMinimumWidthPixels );
									}
									else
									{
										col.Width = Math.Max ( ( int )( ( double )col.PreferredWidth / wWidthFixed * wWidthTotal ), col.cMinimumWidthPixels );
									}

									wWidthTotal -= col.Width;
									wWidthFixed -= col.PreferredWidth;
								}

								col.rc = new Rectangle (
									xLeft,
									iRow * Rows[ 0 ],
									col.Width,
									Rows[ 0 ] );
							}

							xLeft += col.Width;
						}
					}

					// Second pass, to update scroll mins and maxes
					base.LayoutInternal ( );
				}
			}
		}

		/// <summary>
		/// Horizontal need is first judged without a vertical bar. Vertical is needed when content
		/// height exceeds the client height less any horizontal bar. If vertical is needed,
		/// horizontal is judged again with the narrower width.
		/// </summary>
		protected override void DetermineScrollbars ( Size rc, out bool h, out bool v )
		{
			// Determine if we will require a horizontal scrollbar
			h = RequiresHorizontalScroll ( rc.Width, false );

			Rectangle rcAllCells = GetRectangle ( AllCellsWithHeaders );
			v = rcAllCells.Height - 1 > rc.Height - ( h ? ScrollBarSize : 0 );

			if ( v )
			{
				h = RequiresHorizontalScroll ( rc.Width, true );
			}
		}

		/// <summary>
		/// Repeats LayoutInternal's width split without assigning anything, sums the widths of
		/// every stacked row's visible columns, and reports overflow when the sum exceeds the given
		/// width.
		/// </summary>
		private bool RequiresHorizontalScroll ( int width, bool hasVerticalScroll )
		{
			// First pass, determine the widths we need
			int wWidthUsed = 0;
			for ( int iRow = 0; iRow < cRowsPerItem; iRow++ )
			{
				int wWidthTotal = width - (hasVerticalScroll ? vscrollbar.Width : 0);

				int wWidthFixed = 0;
				int wTotalWeight = 0;
				for ( int i = 0; i < alcColumns.Count; i++ )
				{
					Column col = alcColumns[ i ];

					if ( col.iHeaderRow != iRow || col.fHidden )
					{
						continue;
					}

					if ( col.fit == Column.FitType.Exact )
					{
						// Reduce the amount of space we have to play with to account for other columns
						wWidthTotal -= col.PreferredWidth;
					}
					else
					{
						wWidthFixed += col.PreferredWidth;
						wTotalWeight++;
					}
				}

				for ( int i = 0; i < alcColumns.Count; i++ )
				{
					Column col = alcColumns[ i ];

					if ( col.iHeaderRow != iRow || col.fHidden )
					{
						continue;
					}

					if ( col.fit == Column.FitType.Exact )
					{
						wWidthUsed += col.PreferredWidth;
					}
					else
					{
						wTotalWeight--;
						int wCol;

						if ( wTotalWeight == 0 )
						{
							wCol = Math.Max ( wWidthTotal, col.cMinimumWidthPixels );
						}
						else
						{
							wCol = Math.Max ( ( int )( ( double )col.PreferredWidth / wWidthFixed * wWidthTotal ), col.cMinimumWidthPixels );
						}

						wWidthUsed += wCol;
						wWidthTotal -= wCol;
						wWidthFixed -= col.PreferredWidth;
					}
				}
			}

			return wWidthUsed > width;
		}

		/// <summary>
		/// The item comes from AddNew and is then moved from where AddNew placed it to the
		/// requested row.
		/// </summary>
		protected override void InsertRows ( Cell.Range cr, int cInsert )
		{
			if ( AllowInsertRows )
			{
				// Prime the new dude to be moved if the user chooses to make an addition
				object o = ( ( IBindingList )_list ).AddNew ( );
				_list.Remove ( o );

				_list.Insert ( cr.TopLeft.Row, o );
			}
		}

		protected override void RemoveRows ( Cell.Range cr, int cRemove )
		{
		}

		public event AddContextMenuCommandsHandler AddContextMenuCommands
		{
			add
			{

			}
			remove
			{

			}
		}

		/// <summary>
		/// The column covering the cell handles it; cells outside every column fall back to the
		/// base handler.
		/// </summary>
		protected override Cell GetCellHandler ( Cell.Range cr )
		{
			return GetColumn ( cr ) ?? base.GetCellHandler ( cr );
		}

		/// <summary>
		/// Only after the current edit commits is the item appended, rows relaid, and the first
		/// activatable cell of the last row made active.
		/// </summary>
		public void AddNew ( object o )
		{
			if ( EditCellEnd ( true ) )
			{
				_list.Add ( o );
				LayoutChanged ( );

				ActiveCell = Cells ( -1, Rows.Count - 1 ).MoveTo ( CanActivate, ActiveCellRange, 1, 0 );
			}
		}

		#region Helper methods for contextmenu and other frame methods
		/// <summary>
		/// Holds row objects, not row indices, so selection survives reordering.
		/// </summary>
		List<object> alSelected = new List<object> ( );
		public IList Selection
		{
			get
			{
				return alSelected;
			}
			// Unchanged when the new items match in the same order; otherwise the list is
			// replaced, SelectionChanged raised and the control repainted.
			set
			{
				IEnumerable<object> iNew = value.ChangeIteratorType<object> ( );

				if ( !CollectionHelpers.ContainsSameInSameOrder<object> ( alSelected, iNew ) )
				{
					alSelected.Clear ( );

					if ( value != null )
						alSelected.AddRange ( iNew );

					if ( SelectionChanged != null )
						SelectionChanged ( this, EventArgs.Empty );
					Invalidate ( );
				}
			}
		}

		public bool IsSelected ( object o )
		{
			return alSelected.Contains ( o );
		}
		/// <summary>
		/// No-op for null or for an object already in the requested state. An optional clear comes
		/// first, and only objects in the bound list are added or removed; the event is raised only
		/// when something changed and raiseChanged is set.
		/// </summary>
		public void Select ( object o, bool fSelect = true, bool clear = false, bool raiseChanged = true )
		{
			if ( o != null )
			{
				if ( IsSelected ( o ) != fSelect )
				{
					bool fChanged = false;
					if ( clear )
					{
						fChanged = alSelected.Count > 0;
						alSelected.Clear ( );
					}

					if ( ListContains ( o ) )
					{
						if ( fSelect )
						{
							alSelected.Add ( o );
						}
						else
						{
							alSelected.Remove ( o );
						}

						fChanged = true;
					}

					if ( raiseChanged & fChanged )
					{
						RaiseSelectionChanged ( );
					}
				}
			}
		}

		private void RaiseSelectionChanged ( )
		{
			if ( SelectionChanged != null )
			{
				SelectionChanged ( this, EventArgs.Empty );
			}
			Invalidate ( );
		}

		public event EventHandler SelectionChanged;

		public void ClearSelection ( bool raiseChanged = true )
		{
			alSelected.Clear ( );

			if ( raiseChanged )
			{
				RaiseSelectionChanged ( );
			}
		}

		/// <summary>
		/// After the base moves the cell, Select replaces the selection with the active row,
		/// ToggleSelect flips it, and ExtendSelection selects every row in SelectionRange.
		/// ClearSelection raises its own event, then one more is raised at the end. The active row
		/// object is stored for ListChanged to restore.
		/// </summary>
		public override bool SetActiveCell ( Cell.Range cr, SelectionType st, bool fCommitSelection, bool fScrollIntoView, bool fUserInitiated )
		{
			bool fSet = base.SetActiveCell ( cr, st, fCommitSelection, fScrollIntoView, fUserInitiated );

			if ( _list != null )
			{
				switch ( st )
				{
					case SelectionType.Select:
						ClearSelection ( );
						Select ( this[ ActiveCell.Row ], true, false, false );
						break;

					case SelectionType.ToggleSelect:
						Select ( this[ ActiveCell.Row ], !IsSelected ( this[ ActiveCell.Row ] ), false, false );
						break;

					case SelectionType.ExtendSelection:
						ClearSelection ( );

						Cell.Range crSelection = SelectionRange;
						for ( int r = crSelection.Row; r < crSelection.Row + crSelection.Rows; r++ )
						{
							Select ( this[ r ], true, false, false );
						}

						break;
				}

				RaiseSelectionChanged ( );
			}

			_activeRow = this[ ActiveCell.Row ];

			return fSet;
		}

		#endregion

		/// <summary>
		/// Only while focused: a pending new item is rolled back if the new row differs, entering
		/// the addition row creates a new item, and the column under the cell is told it was
		/// activated.
		/// </summary>
		protected override void OnActiveCellChanged ( Cell.Range.ChangedEventArgs e )
		{
			if ( ContainsFocus )
			{
				try
				{
					this.SuspendLayout ( );

					// Detects when they have left the "hole" in the last row .. where they added a new one but havent
					// filled it in yet.
					CheckForRollbackNew ( e.NewRange.TopLeft.Row );

					if ( IsAdditionRow ( e.NewRange.TopLeft.Row ) )
					{
						AddNew ( );
					}

					// Tell the cell control that its new position has been physically moved .. and might have to do stuff like spin/whatever
					GetColumn ( e.NewRange ).Activated ( e.NewRange.TopLeft );
				}
				finally
				{
					this.ResumeLayout ( );
				}
			}

			base.OnActiveCellChanged ( e );
		}
		/// <summary>
		/// Item created by AddNew; it stays pending until SetValue writes a value or
		/// CheckForRollbackNew removes it.
		/// </summary>
		object oNewToRollback;
		/// <summary>
		/// Keeps LayoutChanged from adding an extra row while AddNew is adding the item.
		/// </summary>
		bool _addingNew;
		object _activeRow;
		/// <summary>
		/// Number of stacked display rows each list item occupies; AddColumn raises it and
		/// ClearColumns resets it.
		/// </summary>
		int cRowsPerItem;

		/// <summary>
		/// At most one new item is pending at a time.
		/// </summary>
		private void AddNew ( )
		{
			if ( oNewToRollback == null )
			{
				try
				{
					_addingNew = true;
					oNewToRollback = ( ( IBindingList )_list ).AddNew ( );
					LayoutChanged ( );
				}
				finally
				{
					_addingNew = false;
				}
			}
		}

		/// <summary>
		/// Regaining focus on the addition row recreates the pending new item if none exists.
		/// </summary>
		protected override void OnGotFocus ( EventArgs e )
		{
			base.OnGotFocus ( e );

			if ( HasActiveCell )
			{
				if ( IsAdditionRow ( ActiveCell.Row ) )
				{
					if ( oNewToRollback == null )
					{
						AddNew ( );
					}
				}
			}
		}

		/// <summary>
		/// When OnLostFocus() allows it, the edit commits and any pending new item is rolled back,
		/// since -1 matches no list index.
		/// </summary>
		protected override void OnLostFocus ( EventArgs e )
		{
			if ( OnLostFocus ( ) )
			{
				this.EditCellEnd ( true );
				CheckForRollbackNew ( -1 );

				InvokeBaseOnLastFocus ( e );
			}
		}

		/// <summary>
		/// Removes the pending item once the active row is not its index: pending at 4 with the
		/// active row moved to 2 removes it, relays rows and raises ObjectChanged.
		/// </summary>
		private void CheckForRollbackNew ( int rCurrent )
		{
			if ( oNewToRollback != null && ListIndexOf ( oNewToRollback ) != rCurrent )
			{
				_list.Remove ( oNewToRollback );
				oNewToRollback = null;
				LayoutChanged ( );
				OnObjectChanged ( null, null );
			}
		}

		/// <summary>
		/// Resolved bound list; null when no source is set, and all List* helpers treat null as
		/// empty.
		/// </summary>
		IList _list;
		public IList UnderlyingList
		{
			get
			{
				return _list;
			}
		}

		public int ListCount
		{
			get
			{
				return _list == null ? 0 : _list.Count;
			}
		}

		public bool ListContains ( object o )
		{
			return _list != null && _list.Contains ( o );
		}

		public int ListIndexOf ( object o )
		{
			return _list == null ? -1 : _list.IndexOf ( o );
		}

		public delegate void AddContextMenuCommandsHandler ( IxmeRa.Stdlib.UI.UI.ContextMenu cm );
		public delegate bool CanRemoveItemHandler ( object o );
		public delegate object FetchValueHandler ( Column col, object o, int r );
		public delegate void ObjectChangedHandler ( Column c, object o );
		public delegate void StoreValueHandler ( Column col, object o, int r, object oValue );
		public delegate Cell.Error ValidateValueHandler ( Cell.Range cr, Column col, object o, int colOffset );
	}
}
