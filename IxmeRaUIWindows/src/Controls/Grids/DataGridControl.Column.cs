/*
 * Describes one logical column of a DataGridControl: its header text, fit rule, preferred and
 * minimum widths, alignment, data member and read-only rules. Reads go through GetValue, which
 * uses reflection on the row object when DataMember is set and otherwise raises the grid's
 * FetchValue event. Writes go through SetValue, which checks IsReadOnly, skips unchanged values,
 * performs the write and then calls OnChangedValue to repaint and notify the grid. The grid sets
 * iColumn and rc during its layout pass, so members that index by iColumn depend on that pass
 * having run. Setters that affect width call Grid.PerformLayout so the grid redistributes widths.
 */
namespace IxmeRa.UI.Windows.Controls.Grids
{
	using System;
	using System.Windows.Forms;
	using System.Drawing;
	using IxmeRa.Stdlib;
	using IxmeRa.Stdlib.GDI;
	public partial class DataGridControl : GridControl
	{
		/// <summary>
		/// A column may span more than one underlying grid column, as GridColumnsNeeded reports,
		/// and acts as the cell handler for every cell it covers.
		/// </summary>
		public abstract class Column : ElegantEditableCell
		{
			/// <summary>
			/// When Text yields null or empty and this is set, Paint shows it in gray italics in
			/// place of the value.
			/// </summary>
			public string EmptyText;
			/// <summary>
			/// Exact columns take PreferredWidth pixels; Proportional columns share the remaining
			/// width in proportion to their PreferredWidth.
			/// </summary>
			public enum FitType
			{
				Exact,
				Proportional
			}

			public Column ( )
				: base ( null )
			{
			}

			public Column ( string _strName, FitType ft, int _cWidthPreferred, int _cMinimumWidthPixels, object _oDefaultValue )
				: this ( _strName, ft, _cWidthPreferred, _cMinimumWidthPixels, null, HorizontalAlignment.Left, _oDefaultValue )
			{
			}

			public Column ( string _strName, FitType ft, int _cWidthPreferred, int _cMinimumWidthPixels, string _strDataMember, object _oDefaultValue )
				: this ( _strName, ft, _cWidthPreferred, _cMinimumWidthPixels, _strDataMember, HorizontalAlignment.Left, _oDefaultValue )
			{
			}

			public Column ( string _strName, HorizontalAlignment sa, FitType ft, int _cWidthPreferred, int _cMinimumWidthPixels, object _oDefaultValue )
				: this ( _strName, ft, _cWidthPreferred, _cMinimumWidthPixels, null, sa, _oDefaultValue )
			{
			}

			/// <summary>
			/// The other constructors chain here, passing a null data member and Left alignment
			/// where they take none; the default value becomes oNewDisplayValue, which is shown for
			/// rows with no row object.
			/// </summary>
			public Column ( string _strName, FitType ft, int _cWidthPreferred, int _cMinimumWidthPixels, string _strDataMember, HorizontalAlignment _sa, object _oDefaultValue )
				: base ( null )
			{
				this.strName = _strName;
				this.fit = ft;
				this.cWidthPreferred = _cWidthPreferred;
				this.cMinimumWidthPixels = _cMinimumWidthPixels;
				this.strDataMember = _strDataMember;
				this.oNewDisplayValue = _oDefaultValue;
				this.sa = _sa;
			}

			/// <summary>
			/// Which stacked row of an item this column sits on; AddColumn sets it and
			/// LayoutInternal lays out each such row separately.
			/// </summary>
			internal int iHeaderRow;

			#region Helper methods
			protected object GetValue ( Cell.Range cr )
			{
				return GetValue ( cr.TopLeft.Row );
			}

			protected void SetValue ( Cell.Range cr, object v, bool fPassOnExceptions )
			{
				SetValue ( cr.TopLeft.Row, v, fPassOnExceptions );
			}

			protected object GetRowObject ( Cell.Range cr )
			{
				return GetRowObject ( cr.TopLeft.Row );
			}

			/// <summary>
			/// For example, a column starting at grid column 3 and spanning two grid columns gives
			/// offset 1 for a cell in grid column 4.
			/// </summary>
			protected int GetColumnOffset ( Cell.Range cr )
			{
				return cr.TopLeft.Column - iColumn;
			}

			/// <summary>
			/// The range must equal the active cell and the grid must hold focus, so an unfocused
			/// grid never reports an active cell.
			/// </summary>
			protected bool IsActiveCell ( Cell.Range cr )
			{
				return cr.Equals ( Grid.ActiveCell ) && Grid.Focused;
			}

			protected bool IsNewRow ( Cell.Reference cr )
			{
				return Grid.IsAdditionRow ( cr.Row );
			}

			/// <summary>
			/// The grid returns no error when it has no ValidateValue handler, when the row object
			/// is null, or when the row is the pending new item.
			/// </summary>
			protected internal override Cell.Error Validate ( Cell.Range cr )
			{
				return Grid.OnValidateValue ( cr, this, GetRowObject ( cr ), GetColumnOffset ( cr ) );
			}

			protected void InvalidateRow ( Cell.Range cr )
			{
				InvalidateRow ( cr.TopLeft.Row );
			}
			#endregion

			internal virtual void Activated ( Cell.Reference cr )
			{
			}

			/// <summary>
			/// Reads and writes the grid's width for the column at iColumn; LayoutInternal assigns
			/// it, so values set here are overwritten by the next layout.
			/// </summary>
			protected internal virtual int Width
			{
				get
				{
					return Grid.Columns[ iColumn ];
				}
				set
				{
					Grid.Columns[ iColumn ] = value;
				}
			}

			// Helper method to figure out if this cell is editable/activateable at any given position
			protected internal override bool CanActivate ( Cell.Range cr )
			{
				// Allowed to edit any cell in the Add row, if its not read only
				// Allow edits if any row is there and this window isn't read only
				return ( Grid.IsAdditionRow ( cr.TopLeft.Row ) && !IsReadOnly ( null ) ) || ( Grid.ListCount > 0 );
			}

			/// <summary>
			/// A grid-wide ReadOnly wins. Otherwise the addition row is editable when
			/// IsReadOnly(null) is false, which holds when the column is not forced read-only and a
			/// list is bound; other rows need a non-empty list and a writable row object.
			/// </summary>
			protected internal override bool CanEdit ( Cell.Range cr )
			{
				// If the control wide readonly is checked... eff it
				if ( Grid.ReadOnly )
				{
					return false;
				}

				// Allowed to edit any cell in the Add row, if its not read only
				return ( Grid.IsAdditionRow ( cr.TopLeft.Row ) && !IsReadOnly ( null ) )
						||
						// Allow edits if any row is there and this window isn't read only
						( ( Grid.ListCount > 0 ) && !IsReadOnly ( GetRowObject ( cr ) ) );
			}

			protected virtual bool ShouldPaintCellBack ( Cell.Range cr )
			{
				return !CanEdit ( cr );
			}

			/// <summary>
			/// Text is computed first, then PaintCellBack is called, then the text is drawn with
			/// the column's alignment.
			/// </summary>
			protected override void Paint ( Graphics g, Cell.Range cr, Rectangle rcCell, Rectangle rcVisible )
			{
				// Overridden in columns to provide text
				string strCell = Text ( cr );

				// Paint the background
				PaintCellBack ( g, cr, rcCell );
				GetValue ( cr );

				if ( String.IsNullOrEmpty ( strCell ) && !String.IsNullOrEmpty ( EmptyText ) )
				{
					// The italic font is created per paint and disposed once drawn.
					using ( Font emptyFont = new Font ( Grid.Font, FontStyle.Italic ) )
					{
						base.PaintCell ( g, cr, rcCell, rcVisible, this.EmptyText, Color.Gray, Alignment, emptyFont );
					}
				}
				else
				{
					// A grid-wide ReadOnly grays every value.
					base.PaintCell ( g, cr, rcCell, rcVisible, strCell, Grid.ReadOnly ? Color.Gray : Color.Black, Alignment, null );
				}
			}

			/// <summary>
			/// One glyph shared by every column, drawn as the header background.
			/// </summary>
			protected static readonly Elegant.Ui.TextureGlyph glyph = Elegant.Ui.SkinManager.GetGlyph ( "Grid.Header.Normal.Background" ) as Elegant.Ui.TextureGlyph;
			internal HorizontalAlignment saHeader = HorizontalAlignment.Center;

			/// <summary>
			/// Columns override this to format values; the default is ToString of the value, or ""
			/// for null.
			/// </summary>
			protected virtual string Text ( Cell.Range cr )
			{
				object o = GetValue ( cr );
				return o == null ? "" : o.ToString ( );
			}

			protected void PaintCellBack ( Graphics g, Cell.Range cr, Rectangle rcCell )
			{
			}

			/// <summary>
			/// The background is drawn one pixel right of the header rectangle, and the text is
			/// inset by 2 pixels with saHeader mapped to the matching TextFormatFlags.
			/// </summary>
			protected internal virtual void PaintHeader ( Graphics g, HeaderState hs )
			{
				Rectangle rc = HeaderDisplayRectangle;
				glyph.Render ( null, g, new Rectangle ( rc.X + 1, rc.Y, rc.Width, rc.Height ) );

				TextFormatFlags tff = saHeader == HorizontalAlignment.Left ? TextFormatFlags.Default : (
									saHeader == HorizontalAlignment.Right ? TextFormatFlags.Right : TextFormatFlags.HorizontalCenter );

				TextRenderer.DrawText ( g, Name, Grid.Font, rc.Inflate ( -2 ), Color.Black, TextFormatFlags.NoPrefix | tff |
				TextFormatFlags.VerticalCenter | TextFormatFlags.PreserveGraphicsClipping | TextFormatFlags.PreserveGraphicsTranslateTransform );
			}

			protected internal virtual void OnHeaderClick ( GridEventArgs e )
			{
			}

			/// <summary>
			/// Number of underlying grid columns this column covers; AddColumn, RemoveColumn,
			/// GetColumn and HeaderCells all use it.
			/// </summary>
			public virtual int GridColumnsNeeded
			{
				get
				{
					return 1;
				}
			}

			// Column properties
			internal bool Fixed;

			// Data members
			protected new DataGridControl Grid
			{
				get
				{
					return ( DataGridControl )base.Grid;
				}
			}
			public int Index
			{
				get
				{
					return iColumn;
				}
			}
			#region Width management
			/// <summary>
			/// Only proportional columns are clamped to this in LayoutInternal; Exact columns
			/// always get PreferredWidth.
			/// </summary>
			public int MinimumWidth
			{
				get
				{
					return cMinimumWidthPixels;
				}
				set
				{
					if ( cMinimumWidthPixels != value )
					{
						cMinimumWidthPixels = value;

						if ( Grid != null )
						{
							Grid.PerformLayout ( );
						}
					}
				}
			}
			/// <summary>
			/// Pixels for Exact columns, a relative weight for Proportional ones.
			/// </summary>
			public int PreferredWidth
			{
				get
				{
					return cWidthPreferred;
				}
				set
				{
					if ( cWidthPreferred != value )
					{
						cWidthPreferred = value;

						if ( Grid != null )
						{
							Grid.PerformLayout ( );
						}
					}
				}
			}

			/// <summary>
			/// Hidden columns are given width 0 by layout but still receive a grid column index.
			/// </summary>
			public bool Hidden
			{
				get
				{
					return fHidden;
				}
				set
				{
					if ( fHidden != value )
					{
						fHidden = value;
						if ( Grid != null )
						{
							Grid.PerformLayout ( );
						}
					}
				}
			}

			public bool Visible
			{
				get
				{
					return !Hidden;
				}
				set
				{
					Hidden = !value;
				}
			}

			#endregion

			/// <summary>
			/// Defaults: at least 20 pixels, preferred width or weight 100.
			/// </summary>
			internal int cMinimumWidthPixels = 20;
			internal int cWidthPreferred = 100;
			string strDataMember;
			public string DataMember
			{
				get
				{
					return strDataMember;
				}
				set
				{
					strDataMember = value;
				}
			}

			/// <summary>
			/// -1 means no index; otherwise DataMember yields an IList and the column reads and
			/// writes the element at this index.
			/// </summary>
			int _arrayIndex = -1;
			public int ArrayIndex
			{
				get
				{
					return _arrayIndex;
				}
				set
				{
					_arrayIndex = value;
				}
			}

			public bool HasArrayIndex
			{
				get
				{
					return _arrayIndex != -1;
				}
			}

			public string Tooltip { get; set; }

			public string TooltipTitle { get; set; }

			/// <summary>
			/// The tip appears 46 pixels below the pointer; moving over a column without a tooltip
			/// hides any tip shown.
			/// </summary>
			protected internal override void OnMouseMove ( GridEventArgs e )
			{
				base.OnMouseMove ( e );
				if ( !String.IsNullOrEmpty ( Tooltip ) )
				{
					ScreenTip.ShowShortly ( TooltipTitle, Tooltip, Grid, e.LocationClient.OffsetBy ( 0, 46 ), true );
				}
				else
				{
					ScreenTip.HideShortly ( );
				}
			}

			internal FitType fit = FitType.Proportional;
			public FitType Fit
			{
				get
				{
					return fit;
				}
				set
				{
					if ( fit != value )
					{
						fit = value;

						if ( Grid != null )
						{
							Grid.PerformLayout ( );
						}
					}
				}
			}

			/// <summary>
			/// FillWeight and FixedWeight are both views of PreferredWidth; setting one also
			/// switches Fit, and each property change can trigger its own layout.
			/// </summary>
			public int FillWeight
			{
				get
				{
					return PreferredWidth;
				}
				set
				{
					Fit = FitType.Proportional;
					PreferredWidth = value;
				}
			}

			public int FixedWeight
			{
				get
				{
					return PreferredWidth;
				}
				set
				{
					Fit = FitType.Exact;
					PreferredWidth = value;
				}
			}

			string strName;
			public string Name
			{
				get
				{
					return strName;
				}
				set
				{
					strName = value;
					InvalidateGrid ( );
				}
			}

			public Font Font
			{
				get
				{
					return font;
				}
				set
				{
					font = value;
					InvalidateGrid ( );
				}
			}

			/// <summary>
			/// Falls back to the grid's font when no column font is set.
			/// </summary>
			public Font DisplayFont
			{
				get
				{
					return font ?? Grid.Font;
				}
			}

			public HorizontalAlignment Alignment
			{
				get
				{
					return sa;
				}
				set
				{
					sa = value;
				}
			}

			public HorizontalAlignment HeaderAlignment
			{
				get
				{
					return saHeader;
				}
				set
				{
					saHeader = value;
				}
			}

			internal HorizontalAlignment sa;
			internal Font font;

			// Value the column shows in the row for a new item
			internal object oNewDisplayValue;

			// Gets the value of an item at a given row within the column
			public object GetValue ( int r )
			{
				// Without a bound list the value is null. With DataMember, a null row object gives
				// oNewDisplayValue, otherwise the property is read by reflection; without
				// DataMember the FetchValue handler supplies it, and if neither exists the result
				// is null.
				if ( Grid._list != null )
				{
					object oRow = GetRowObject ( r );
					if ( strDataMember != null )
					{
						object o = oRow == null ? oNewDisplayValue : IxmeRa.Stdlib.Reflection.Get ( oRow, strDataMember );

						if ( HasArrayIndex && o != null )
						{
							// An index past the end yields null: a two-element list with
							// ArrayIndex 3 gives null.
							o = ArrayIndex < ( ( System.Collections.IList )o ).Count ? ( ( System.Collections.IList )o )[ ArrayIndex ] : null;
						}

						return o;
					}
					else
					{
						if ( Grid.FetchValue != null )
						{
							if ( oRow != null )
								return Grid.FetchValue ( this, oRow, r );
							else
								return oNewDisplayValue;
						}
					}
				}

				return null;
			}

			// Fetches a row item from the list
			public object GetRowObject ( int r )
			{
				return Grid.GetRowObject ( r );
			}

			public void SetValue ( int r, object v )
			{
				SetValue ( r, v, false );
			}

			/// <summary>
			/// Nothing is written unless a DataMember or a StoreValue handler exists and IsReadOnly
			/// is false for the row object.
			/// </summary>
			public void SetValue ( int r, object v, bool fPassOnExceptions )
			{
				object oRow = Grid[ r ];
				if ( strDataMember != null || Grid.StoreValue != null )
				{
					// Set (and let the data binding update the database accordingly)
					if ( !IsReadOnly ( oRow ) )
					{
						object oOld = GetValue ( r );
						bool fChanged = oOld == null || !oOld.Equals ( v );

						// When both values are strings or null, null and "" count as equal: old
						// null and new "" write nothing. Otherwise any non-Equals value, or a null
						// old value, counts as a change.
						if ( ( ( oOld is string || v is string ) && ( oOld == null || oOld is string ) && ( v == null || v is string ) ) ? String.IsNullOrEmpty ( ( string )oOld ) && String.IsNullOrEmpty ( ( string )v ) ? false : fChanged : fChanged )
						{
							// Writing a value keeps the pending new item, since
							// CheckForRollbackNew only removes items still referenced by
							// oNewToRollback.
							Grid.oNewToRollback = null;
							// The write runs inside the grid's exception notifier, which receives
							// fPassOnExceptions.
							Grid.NotifyErrorHandlerOfExceptions ( () =>
							{
								if ( strDataMember != null )
								{
									if ( HasArrayIndex )
									{
										( ( System.Collections.IList )Reflection.Get ( oRow, strDataMember ) )[ ArrayIndex ] = v;
									}
									else
									{
										Reflection.SetProperty ( oRow, strDataMember, v );
									}
								}
								else
								{
									if ( Grid.StoreValue != null )
									{
										Grid.StoreValue ( this, oRow, r, v );
									}
								}
							}, fPassOnExceptions );

							if ( fChanged )
							{
								OnChangedValue ( r, fChanged );
							}
						}
					}
				}
			}

			/// <summary>
			/// Repaints the cell panel, moves the cell editor to match, and raises the grid's
			/// ObjectChanged for the row object.
			/// </summary>
			protected void OnChangedValue ( int r, bool fChanged )
			{
				object oRow = Grid[ r ];
				Grid.panelCells.Invalidate ( );
				Grid.RepositionCellEditor ( );
				Grid.OnObjectChanged ( this, oRow );
			}

			/// <summary>
			/// Invalidates every cell of row r, not just this column's.
			/// </summary>
			internal void InvalidateRow ( int r )
			{
				Grid.Invalidate ( Grid.Cells ( new Cell.RowRange ( r ) ) );
			}

			bool fReadOnly;
			/// <summary>
			/// When true, IsReadOnly reports read-only for every row, including the addition row.
			/// </summary>
			public bool ForceReadOnly
			{
				get
				{
					return fReadOnly;
				}
				set
				{
					fReadOnly = value;
				}
			}

			string strForceReadOnlyProperty;
			/// <summary>
			/// Name of a boolean property on the row object; when it reads true, that row is
			/// read-only in this column.
			/// </summary>
			public string ForceReadOnlyProperty
			{
				get
				{
					return strForceReadOnlyProperty;
				}
				set
				{
					strForceReadOnlyProperty = value;
				}
			}

			/// <summary>
			/// Read-only when forced or no list is bound. Otherwise writable when a StoreValue
			/// handler exists, the object is null, an ArrayIndex is set, or the DataMember property
			/// can be set and ForceReadOnlyProperty is unset or false; a CanEditValue handler
			/// returning false for a non-null object still makes it read-only.
			/// </summary>
			public bool IsReadOnly ( object o )
			{
				// If its read only, do a fetch to see if it forces things to be ... read only
				// Can only force total read only, not read/write
				if ( !fReadOnly && Grid._list != null )
				{
					return !
					(
						Grid.StoreValue != null ||
						o == null ||
						HasArrayIndex ||
						( IxmeRa.Stdlib.Reflection.CanSetProperty ( o, strDataMember ) &&
						( String.IsNullOrEmpty ( ForceReadOnlyProperty ) || !( bool )IxmeRa.Stdlib.Reflection.Get ( o, ForceReadOnlyProperty ) ) )
					)
					|| (
					CanEditValue != null && o != null && !CanEditValue ( o )
					);
				}

				return true;
			}
			public delegate bool CanEditValueHandler ( object o );

			public event CanEditValueHandler CanEditValue;

			/// <summary>
			/// Shifted one pixel left so adjacent header backgrounds overlap.
			/// </summary>
			public Rectangle HeaderDisplayRectangle
			{
				get
				{
					return Grid.GetRectangle ( HeaderCells ).OffsetBy ( -1, 0 );
				}
			}

			/// <summary>
			/// Header row is -1; the range spans GridColumnsNeeded columns from iColumn.
			/// </summary>
			public Cell.Range HeaderCells
			{
				get
				{
					return new GridControl.Cell.Range ( iColumn, -1, GridColumnsNeeded, 1 );
				}
			}

			new public void InvalidateHeader ( )
			{
				Grid.Invalidate ( HeaderCells );
			}

			/// <summary>
			/// The grid check lets Name and Font be set before the column is added.
			/// </summary>
			protected void InvalidateGrid ( )
			{
				if ( this.Grid != null )
				{
					this.Grid.Invalidate ( );
				}
			}

			// Set by the grid
			protected internal int iColumn;
			/// <summary>
			/// Position within an item's stacked layout, set by LayoutInternal and used by
			/// VirtualToScreen when items span several rows.
			/// </summary>
			internal Rectangle rc;
			internal bool fHidden;
		}
	}
}
