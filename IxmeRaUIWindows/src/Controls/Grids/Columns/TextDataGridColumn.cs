using System;
using System.Windows.Forms;
using IxmeRa.Stdlib;
using static IxmeRa.UI.Windows.Controls.Grids.DataGridControl;
using Elegant.Ui;
using Control = System.Windows.Forms.Control;
using static IxmeRa.UI.Windows.Controls.Grids.GridControl;

namespace IxmeRa.UI.Windows.Controls.Grids.Columns
{
	/// <summary>
	/// A text column in a DataGrid.
	/// </summary>
	public class TextDataGridColumn : Column
	{
		/// <summary>
		/// Default limit of 250 characters, applied both in the editor and when values are set
		/// directly.
		/// </summary>
		private int _maxLength = 250;
		
		private readonly EditControl ec = new EditControl();

		/// <summary>
		/// Initializes a new instance of the TextDataGridColumn class.
		/// </summary>
		public TextDataGridColumn()
		{
		}

		/// <summary>
		/// Initializes a new instance of the TextDataGridColumn class.
		/// </summary>
		public TextDataGridColumn(string _strName, HorizontalAlignment sa, FitType ft, int _cWidthPreferred, int _cMinimumWidthPixels)
			: this(_strName, sa, ft, _cWidthPreferred, _cMinimumWidthPixels, (string)null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the TextDataGridColumn class.
		/// </summary>
		public TextDataGridColumn(string _strName, HorizontalAlignment sa, FitType ft, int _cWidthPreferred, int _cMinimumWidthPixels, string strDataMember)
			: base(_strName, ft, _cWidthPreferred, _cMinimumWidthPixels, strDataMember, sa, null)
		{
		}

		/// <summary>
		/// Returns a TextBox.
		/// </summary>
		protected internal override Control StartEdit(Cell.Range cr, Control ctrlParent,
			                                      string strStartEdit, Cell.StartEditWith sew,  System.Drawing.Point ptMouse, Keys keyStart)
		{
            // Returning null means no editor is opened on a read-only grid.
            if (Grid.ReadOnly)
                return null;
			object value = GetValue(cr);
			// A null cell value is edited as an empty string.
			return StartEdit(ec, this.Alignment, MaxLength, value==null? "": value.ToString(), cr, ctrlParent,
				strStartEdit, sew, ptMouse, keyStart);
        }

		/// <summary>
		/// Saves the editing.
		/// </summary>
		protected internal override void SaveEdit(Cell.Range cr, Control ctrlEditor, bool fSetAllCells)
		{
			// Saves the trimmed text, so leading and trailing whitespace typed by the user is
			// dropped.
			SetValue(cr, ec.TrimmedText,true);
		}

		/// <summary>
		/// Clears the value.
		/// </summary>
		protected internal override void ClearValue(Cell.Reference cr)
		{
			base.ClearValue(cr);

			// Writes an empty string explicitly rather than leaving the cell unset.
			SetValue(new Cell.Range(cr), "", false);		// set empty string - otherwise it may inherit a value from the left cell!
		}


		protected internal override string GetValue(Cell.Reference cr, GridControl.Cell.GetValueTypes gvt)
		{
			object value = GetValue(new Cell.Range(cr));
			// Null reads back as an empty string, matching how the editor shows it.
			return value == null ? "" : value.ToString();
		}

		/// <summary>
		/// Sets the value.
		/// </summary>
		protected internal override bool SetValue(Cell.Reference cr, string str, bool fExceptionIfInvalid, bool fClearCellComments)
		{
			// Longer input is silently cut to MaxLength instead of rejected; e.g. 300 characters
			// at the default limit keeps the first 250. Null input throws here.
			if (str.Length > MaxLength)
			{
				str = str.Substring(0, MaxLength);
			}
			SetValue(new Cell.Range(cr), str, false);
			// Always reports success, whatever the input or validation flag.
			return true;
		}


		/// <summary>
		/// The maximum length that the user can enter in this text field.
		/// </summary>
		public int MaxLength
		{
			set
			{
				_maxLength = value;
			}

			get
			{
				return _maxLength;
			}
		}
	}

}
