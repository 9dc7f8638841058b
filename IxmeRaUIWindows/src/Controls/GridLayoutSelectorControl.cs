/*
 * Draws a grid of Rows by Columns cells, with an optional None row below it, and turns mouse
 * clicks and hovers into a selected index. Subclasses paint each cell through OnPaintElement and
 * decide through CanSelect which cells may be picked; OnSelectedIndexChanged and OnResetSelected
 * are the hooks they extend. Cell indices run along rows or down columns depending on Direction,
 * and FindItem and BlockRectangle use the same mapping, so hit-testing and drawing agree. Index -1
 * means the None row and -2 means a point outside the grid.
 */
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.GDI;
using IxmeRa.Stdlib.CodeGenerator;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System;
namespace IxmeRa.UI.Windows.Controls
{
	[global::System.ComponentModel.DesignerCategory("Code")]

	public abstract class GridLayoutSelectorControl : Elegant.Ui.Control
	{
		/// <summary>
		/// Adds an extra full-width row below the grid that selects index -1.
		/// </summary>
		public bool ShowNone = false;
		public bool LivePreviewSelection = false;
		/// <summary>
		/// Pixel width and height of each square cell, used for drawing, hit-testing and
		/// invalidation alike.
		/// </summary>
		public int CellSize = 15;
		int _selectedIndex = -1;
		public Orientation Direction { get; set; }
		public int Rows { get; set; }
		public int Columns { get; set; }

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			e.Graphics.Clear(BackColor);
			using (var pen = new Pen(ForeColor))
			{
				// Indices are counted row by row here, but BlockRectangle places each one by
				// Direction, so every cell is still drawn once.
				for (int row = 0, ixr = 0; row < Rows; row++)
				{
					for (int col = 0; col < Columns; )
					{
						// Each element is drawn 3 pixels inside its cell so the grid lines stay
						// visible.
						OnPaintElement(ixr, e.Graphics, BlockRectangle(ixr).InflateBy(-3).ToExclusive(), pen);
						col++;
						ixr++;
					}
				}
				// Counts the None row too, so a horizontal line closes its bottom edge.
				var rows = Rows + ( ShowNone ? 1 : 0);
				for (int i = 0; i <= rows; i++)
				{
					e.Graphics.DrawLine(Pens.LightGray, 0, i*CellSize, Columns*CellSize, i*CellSize);
				}
				for (int i = 0; i <= Columns; i++)
				{
					// Only the outer vertical lines run down through the None row, framing it as
					// one wide cell.
					e.Graphics.DrawLine(Pens.LightGray, i*CellSize, 0, i*CellSize, (i == 0 || i == Columns ? rows : Rows)*CellSize);
				}
				if (ShowNone)
				{
					e.Graphics.DrawText("None", Font, GetNoneRectangle(), Color.Black, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
				}
				if (ShowSelection)
				{
					// Index -1 puts the focus rectangle on the None row.
					System.Windows.Forms.ControlPaint.DrawFocusRectangle(e.Graphics, BlockWithFocusRectangle(SelectedIndex));
				}
			}
		}
		Rectangle GetNoneRectangle()
		{
			if (!ShowNone)
				return Rectangle.Empty;
			return new Rectangle(0, Rows * CellSize, Columns * CellSize, CellSize);
		}
		public bool ShowSelection { get; set; }
		protected override void OnMouseClick(System.Windows.Forms.MouseEventArgs e)
		{
			base.OnMouseClick(e);
			var i = FindItem(e.Location);
			// Points outside the grid (-2) are ignored; the None row (-1) needs no CanSelect
			// check.
			if (i != -2 && (i == -1 || CanSelect(i)))
				OnSelectedIndexChanged(i, false);
		}
		/// <summary>
		/// The base only stores the index; overrides report the choice, with preview true when it
		/// comes from hovering.
		/// </summary>
		protected virtual void OnSelectedIndexChanged(int i, bool preview)
		{
			SelectedIndex = i;
		}
		protected virtual void OnResetSelected()
		{
		}
		protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
		{
			base.OnMouseMove(e);
			// Hovering previews the item under the mouse, and moving off any item resets the
			// preview.
			if (LivePreviewSelection)
			{
				var i = FindItem(e.Location);
				if (i != -2 && (i == -1 || CanSelect(i)))
					OnSelectedIndexChanged(i, true);
				else
					OnResetSelected();
			}
		}
		protected override void OnMouseLeave(System.EventArgs e)
		{
			base.OnMouseLeave(e);
			if (LivePreviewSelection)
			{
				OnResetSelected();
			}
		}
		protected abstract void OnPaintElement(int i, Graphics g, Rectangle rc, Pen pen);
		protected abstract bool CanSelect(int i);
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int SelectedIndex {
			get
			{
				return _selectedIndex;
			}
			set
			{
				if (_selectedIndex != value)
				{
					// Both the old and the new cell are invalidated so the focus rectangle moves.
					InvalidateItem(_selectedIndex);
					_selectedIndex = value;
					InvalidateItem(_selectedIndex);
					if (SelectedIndexChanged != null)
						SelectedIndexChanged(this, EventArgs.Empty);
				}
			}
		}
		public event EventHandler SelectedIndexChanged;
		public int FindItem(Point xy)
		{
			// With CellSize 15, Columns 4 and Rows 3, point (40, 20) gives row 1, column 2: index
			// 6 horizontally, or 7 vertically (2*3+1).
			var r = xy.Y / CellSize;
			var c = xy.X / CellSize;
			if (r >= 0 && c >= 0 && c < Columns)
			{
				if (r < Rows)
					return Direction == Orientation.Vertical ? (c * Rows + r) : r * Columns + c;
				if (ShowNone && r == Rows)
					return -1;
			}
			return -2;
		}
		Rectangle BlockRectangle(int i)
		{
			// Inverse of the FindItem mapping: vertically, index 7 with 3 rows is column 2, row 1.
			var col = Direction == Orientation.Vertical ? i / Rows : i % Columns;
			var row = Direction == Orientation.Vertical ? i % Rows : i / Columns;
			return new Rectangle(col*CellSize, row*CellSize, CellSize, CellSize);
		}
		Rectangle BlockWithFocusRectangle(int i)
		{
			var rc = i < 0 ? GetNoneRectangle() : BlockRectangle(i);
			// Inset by one pixel so the focus rectangle sits inside the grid lines.
			return new Rectangle(rc.X + 1, rc.Y + 1, rc.Width - 1, rc.Height - 1);
		}
		public void InvalidateItem(int i)
		{
			// Repaints only the inset cell area, which is where the focus rectangle is drawn.
			Invalidate(BlockWithFocusRectangle(i));
		}
	}
}
