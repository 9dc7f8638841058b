/*
 * Grid column that edits a cell through a dropdown popup showing a PopupControlContent. StartEdit
 * loads the cell value into the content, places the popup below the cell, and subscribes to
 * SelectionChanged so the active cell repaints while the user picks. Paint draws the content's
 * pending value for the active cell during editing, and the stored value otherwise. SaveEdit
 * writes the content's value back and unsubscribes. All cells of the column share one popup and
 * content, so Content must be set through PopupControl before painting or editing.
 */
using System;
using static IxmeRa.UI.Windows.Controls.Grids.GridControl;
using static IxmeRa.UI.Windows.Controls.Grids.DataGridControl;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.ComponentModel;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows.Controls.Grids;
using Elegant.Ui;
using Control = System.Windows.Forms.Control;
using GDI = IxmeRa.Stdlib.GDI;
using Keys = System.Windows.Forms.Keys;
using Rectangle = System.Drawing.Rectangle;

namespace IxmeRa.UI.Windows.Controls.Grids.Columns
{
    public class PopupDataGridColumn : Column
    {
        /// <summary>
        /// A single popup instance is reused for every edit in this column.
        /// </summary>
        public readonly PopupControl Popup = new PopupControl() { HideByClickingOnParentControl = false };

        public PopupDataGridColumn()
        {

        }

        public PopupDataGridColumn(string _strName, FitType ft, int _cWidthPreferred, int _cMinimumWidthPixels, string _strDataMember, object _oDefaultValue)
            : base(_strName, ft, _cWidthPreferred, _cMinimumWidthPixels, _strDataMember, _oDefaultValue)
        {

        }
        protected override bool ShouldPaintCellBack(Cell.Range cr)
        {
            return true;
        }

        protected override bool IsCellEditorComboBox(Cell.Range cr)
        {
            return true;
        }

        protected override void Paint(Graphics g, Cell.Range cr, Rectangle rcCell, Rectangle rcVisible)
        {
            PaintCellBack(g, cr, rcCell);
            
            // For the cell being edited, the content derives the shown value from the stored one,
            // so the cell previews the selection before it is saved.
            var v = (Grid.IsEditing && cr == Grid.ActiveCell) ? Popup.Content.GetValue(GetValue(cr)) : GetValue(cr);

            Popup.Content.PaintStatic(g, GDI.Paint.ToInclusive(rcCell), v);

            // Text is empty because PaintStatic above has already drawn the value.
            PaintCell(g, cr, rcCell, rcVisible, "", Color.Black, this.Alignment);
        }

        protected internal override Control StartEdit(Cell.Range cr, Control ctrlParent,
                                                      string strStartEdit, Cell.StartEditWith sew, Point ptMouse, Keys keyStart)
        {
            var value = GetValue(cr);
            Popup.Owner = Grid;
            Popup.PlacementMode = PopupPlacementMode.BottomLeft;
            // DeterminePosition returns screen coordinates packed into a Size.
            Popup.PlacementOffset = DeterminePosition(Grid.GetCellInternalRectangle(cr));
            Popup.Content.Grid = Grid;
            Popup.Content.SetValue(value);
            // Paired with the unsubscribe in SaveEdit, so each edit attaches one handler.
            Popup.Content.SelectionChanged += EditedValueChanged;
            Popup.Content.ActiveControl = null;
            Popup.ShowWithoutOwner();
            // The popup's form is returned as the editor control for this edit.
            return Popup.GetForm();
        }

        private void EditedValueChanged(object sender, EventArgs e)
        {
            Grid.Invalidate(Grid.ActiveCell);
        }

        protected internal override bool ClickStartsEdit()
        {
            return true;
        }

        protected internal override void PositionEditor(Control ctrlEditor, Rectangle rcInsideCell)
        {
            // Moves the form to the computed position at the content's size, converting the Size
            // from DeterminePosition into a Point.
            Popup.GetForm().Bounds = new Rectangle(new Point(DeterminePosition(rcInsideCell)), Popup.Content.Size);
        }

        private System.Drawing.Size DeterminePosition(Rectangle rcInsideCell)
        {
            Screen screen = Screen.FromControl(Grid);
            System.Drawing.Rectangle gridBounds = Grid.RectangleToScreen(Grid.ClientRectangle);
            // Right-aligns when the content would pass the screen's right edge or the cell starts
            // in the grid's right half; with grid width 800, a cell left of 500 exceeds 400 and
            // right-aligns.
            bool rightAlign = (rcInsideCell.Left + Popup.Content.Width > screen.Bounds.Right) || (rcInsideCell.Left > gridBounds.Width / 2);
            // Width and Height carry screen X and Y: the grid's screen origin plus the cell edge.
            // The left-aligned case starts one pixel left of the cell.
            System.Drawing.Size result = (rightAlign)
                ? new System.Drawing.Size(gridBounds.X + rcInsideCell.Right - Popup.Content.Width, gridBounds.Y + rcInsideCell.Bottom)
                : new System.Drawing.Size(gridBounds.X + rcInsideCell.Left - 1, gridBounds.Y + rcInsideCell.Bottom);

            // If the popup would run below the screen height, it is moved above the cell with its
            // bottom at the cell's top.
            if (result.Height + Popup.Content.Height > screen.Bounds.Height)
            {
                result.Height = gridBounds.Y + rcInsideCell.Top - Popup.Content.Height;
            }
            return result;
        }

        protected internal override void SaveEdit(Cell.Range cr, Control ctrlEditor, bool fSetAllCells)
        {
            // Same derivation as Paint's preview, so the saved value matches what was shown.
            SetValue(cr, Popup.Content.GetValue(GetValue(cr)), true);
            Popup.Content.SelectionChanged -= EditedValueChanged;
            
        }

        public PopupControlContent PopupControl
        {
            set
            {
                Popup.Content = value;
            }
            get
            {
                return Popup.Content;
            }
        }
        
    }
}
