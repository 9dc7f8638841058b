/*
 * A grid column whose cells are edited in a popup hosting a PopupControlContent. StartEdit loads
 * the cell value into the content, places the popup beside the cell and subscribes to
 * SelectionChanged so the active cell repaints as the value changes. SaveEdit writes the content's
 * value back and unsubscribes. PopupControl must be set before the column is painted or edited,
 * since both dereference Popup.Content.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Elegant.Ui;

namespace IxmeRa.Stdlib.Controls.Grids.Columns
{
	public class PopupDataGridColumn : DataGridControl.Column
	{
		public readonly PopupControl Popup=new PopupControl{HideByClickingOnParentControl=false};
        public PopupControlContent PopupControl { get { return Popup.Content; } set { Popup.Content=value; } }

        public PopupDataGridColumn()
		{
		}

		public PopupDataGridColumn(string _strName, DataGridControl.Column.FitType ft, int _cWidthPreferred, int _cMinimumWidthPixels, string _strDataMember, object _oDefaultValue)
			: base(_strName, ft, _cWidthPreferred, _cMinimumWidthPixels, _strDataMember, _oDefaultValue)
		{
		}

		override protected bool ShouldPaintCellBack(GridControl.Cell.Range cr)
		{
			return true;
		}

		override protected bool IsCellEditorComboBox(GridControl.Cell.Range cr)
		{
			return true;
		}

		override protected void Paint(Graphics g, GridControl.Cell.Range cr, Rectangle rcCell, Rectangle rcVisible)
		{
			PaintCellBack(g, cr, rcCell);

		    // While the active cell is being edited, it shows the popup's pending value rather
		    // than the stored one.
		    object o=Grid.IsEditing && cr==Grid.ActiveCell ? Popup.Content.GetValue(GetValue(cr)) : GetValue(cr);
            Popup.Content.PaintStatic(g, rcCell.ToInclusive(), o);

            // Empty text is passed because the value itself is drawn by PaintStatic.
            PaintCell(g, cr, rcCell, rcVisible, "", Color.Black, Alignment);
		}

		override protected internal Control StartEdit(GridControl.Cell.Range cr, Control ctrlParent, string strStartEdit, GridControl.Cell.StartEditWith sew, Point ptMouse, Keys keyStart)
		{
			object o=GetValue(cr);

            Popup.Owner=Grid;
            Popup.PlacementMode=PopupPlacementMode.AlignSpecific;
            Popup.PlacementOffset=DeterminePosition(Grid.GetCellInternalRectangle(cr));
			Popup.Content.Grid=Grid;
			Popup.Content.SetValue(o);
			Popup.Content.SelectionChanged+=EditedValueChanged;
            Popup.Content.ActiveControl=null;
		    Popup.ShowWithoutOwner();
		    // The popup's form is returned as the editor control.
		    return Popup.GetForm();
		}

		private void EditedValueChanged(object sender, EventArgs e)
		{
			Grid.Invalidate(Grid.ActiveCell);
		}

		override protected internal bool ClickStartsEdit()
		{
			return true; // Needed to get the click that locates the cell.
		}

		override protected internal void PositionEditor(Control ctrlEditor, Rectangle rcInsideCell)
		{
            Popup.GetForm().Bounds=new Rectangle(new Point(DeterminePosition(rcInsideCell)), Popup.Content.Size);
		}

	    /// <summary>
	    /// Returns screen coordinates packed into a Size, with Width as x and Height as y. The
	    /// popup aligns to the cell's right edge when it would pass the screen's right side or the
	    /// cell starts in the grid's right half. Otherwise it aligns one pixel left of the cell's
	    /// left edge. It moves above the cell when its bottom would pass the screen height. For
	    /// example, with the grid at screen (100,200), a cell spanning left 400 to right 480 with
	    /// bottom 60, a 600-wide grid and a 200-wide popup, the result is (380,260).
	    /// </summary>
	    Size DeterminePosition(Rectangle rcInsideCell)
	    {
            Screen s=Screen.FromControl(Grid);
            Rectangle rcLocation=Grid.RectangleToScreen(Grid.ClientRectangle);
            int h=Popup.Content.Height;
            Size szPosition=rcInsideCell.Left + Popup.Content.Width > s.Bounds.Right || rcInsideCell.Left > (rcLocation.Width/2) ?
                    new Size(rcLocation.X + rcInsideCell.Right-Popup.Content.Width, rcLocation.Y+rcInsideCell.Bottom)
                        : new Size(rcLocation.X+rcInsideCell.Left-1, rcLocation.Y+rcInsideCell.Bottom);
            if(szPosition.Height+h > s.Bounds.Height) {
                szPosition.Height=rcLocation.Y + rcInsideCell.Top-h;
            }
            return szPosition;
		}

		override protected internal void SaveEdit(GridControl.Cell.Range cr, Control ctrlEditor, bool fSetAllCells)
		{
			// Unsubscribing here balances the subscription made in each StartEdit, so repeated
			// edits do not stack handlers.
			SetValue(cr, Popup.Content.GetValue(GetValue(cr)), true);
          Popup.Content.SelectionChanged-=EditedValueChanged;
        }
	}
}
