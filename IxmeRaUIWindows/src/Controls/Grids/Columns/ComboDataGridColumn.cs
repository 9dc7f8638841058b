/*
 * A grid column that picks its editor per row through the DetermineEdit event. A non-null list of
 * options gives a combo box filled with them, while null gives a numeric editor for double values.
 * Both editor controls are created once and reused across edits, and SaveEdit tells them apart by
 * reference. A DetermineEdit handler must be attached before painting or editing calls it.
 */
using System;
using IxmeRa.Stdlib.Collections;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Debugging;
using IxmeRa.Stdlib.GDI;
using IxmeRa.Stdlib.Maths;
using IxmeRa.Stdlib.Testing;
using IxmeRa.Stdlib.UI;
namespace IxmeRa.UI.Windows.Controls.Grids.Columns
{
	public class ComboDataGridColumn : DataGridControl.Column
	{
		/// <summary>
		/// Returns the choices for the row object in e.oEditing, or null to choose numeric editing.
		/// </summary>
		public delegate IEnumerable DetermineEditEventHandler(object sender, DetermineEditEventArgs e);
		public class DetermineEditEventArgs : EventArgs
		{
			public object oEditing;
			public DetermineEditEventArgs(object _o)
			{
				oEditing=_o;
			}
		}

		public event DetermineEditEventHandler DetermineEdit;

		private readonly Elegant.Ui.ComboBox cb=new Elegant.Ui.ComboBox();
		private readonly EditNumericControl ec=new EditNumericControl();

		public ComboDataGridColumn()
		{
		}

		public ComboDataGridColumn(string _strName, DataGridControl.Column.FitType ft, int _cWidthPreferred, int _cMinimumWidthPixels, string _strDataMember, object _oDefaultValue)
			: base(_strName, ft, _cWidthPreferred, _cMinimumWidthPixels, _strDataMember, _oDefaultValue)
		{
		}

		override protected bool ShouldPaintCellBack(GridControl.Cell.Range cr)
		{
			return true;
		}

		override protected bool IsCellEditorComboBox(GridControl.Cell.Range cr)
		{
			return DetermineEdit(this, new ComboDataGridColumn.DetermineEditEventArgs(GetRowObject(cr)))!=null;
		}

		override protected void Paint(Graphics g, GridControl.Cell.Range cr, Rectangle rcCell, Rectangle rcVisible)
		{
			PaintCellBack(g, cr, rcCell);

			object o=GetValue(cr);
			// Null and NaN values display as empty. Any other value displays through ToString.
			PaintCell(g, cr, rcCell, rcVisible, o==null || (o is double && double.IsNaN((double)o)) ? "" : o.ToString(), Color.Black, Alignment);
		}

		override protected internal Control StartEdit(GridControl.Cell.Range cr, Control ctrlParent, string strStartEdit, GridControl.Cell.StartEditWith sew, Point ptMouse, Keys keyStart)
		{
			object o=GetRowObject(cr);
			var o2=DetermineEdit(this, new ComboDataGridColumn.DetermineEditEventArgs(o));
			if(o2==null) {
				object val=GetValue(cr);
				// A non-double value becomes NaN before it reaches the numeric editor as a
				// DoubleOrPercent.
				double d=val is double ? (double)val : double.NaN;
				return StartEdit(ec, (DoubleOrPercent)d, "{0}", cr, ctrlParent, strStartEdit, sew, ptMouse, keyStart);
			}
			else {
				// The single combo box is shared by all rows, so its items are cleared and
				// refilled on every edit.
				cb.Items.Clear();
				cb.Items.AddRange((object[])o2.ToArray());
				cb.ItemHeight=18;
				cb.AutoCompleteMode=AutoCompleteMode.SuggestAppend;
				cb.AutoCompleteSource=AutoCompleteSource.ListItems;

				object value=GetValue(cr);
				// The stored value is preselected, and its ToString text seeds the editor.
				cb.SelectedItem=value;
				return StartEdit(cb, value==null ? "" : value.ToString(), Alignment, cr, ctrlParent, strStartEdit, sew, ptMouse, keyStart);
			}
		}

		override protected internal void SaveEdit(GridControl.Cell.Range cr, Control ctrlEditor, bool fSetAllCells)
		{
			// The editor reference decides whether the combo's selected item or the numeric value
			// is saved.
			if(ctrlEditor==cb) {
				SetValue(cr, cb.SelectedItem, true);
			}
			else {
				SetValue(cr, ec.Value, true);
			}
		}
	}
}
