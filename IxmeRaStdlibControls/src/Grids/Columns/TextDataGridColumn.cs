/*
 * Defines a grid column whose cells are edited and stored as text through one EditControl shared
 * by all cells. StartEdit loads the current cell value into that editor, SaveEdit writes its
 * trimmed text back, and the string SetValue for a cell reference cuts input to MaxLength before
 * storing it.
 */
using System;
using static IxmeRa.Stdlib.Controls.Grids.GridControl.Cell;
using Elegant.Ui;
using static IxmeRa.Stdlib.Controls.Grids.DataGridControl;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;
using static IxmeRa.Stdlib.Controls.Grids.GridControl;
using System.Drawing;

namespace IxmeRa.Stdlib.Controls.Grids.Columns
{
    public class TextDataGridColumn : Column
    {
        public TextDataGridColumn() { }

        /// <summary>
        /// Same as the full constructor with no data member.
        /// </summary>
        public TextDataGridColumn(string _strName, HorizontalAlignment sa, FitType ft, int _cWidthPreferred, int _cMinimumWidthPixels)
            : this(_strName, sa, ft, _cWidthPreferred, _cMinimumWidthPixels, null) { }

        public TextDataGridColumn(string _strName, 
            HorizontalAlignment sa, 
            FitType ft, 
            int _cWidthPreferred, 
            int _cMinimumWidthPixels, 
            string strDataMember)
            : base(_strName, ft, _cWidthPreferred, _cMinimumWidthPixels, strDataMember, sa, null) { }

        
        /// <summary>
        /// Default limit is 250 characters.
        /// </summary>
        private int _maxLength = 250;
        /// <summary>
        /// The one editor is reused for every edit, so SaveEdit reads whatever the last StartEdit
        /// put into it.
        /// </summary>
        private readonly EditControl ec = new EditControl();

        protected internal override Control StartEdit(Range cr, Control ctrlParent, string strStartEdit, StartEditWith sew, Point ptMouse, Keys keyStart)
        {
            // A read-only grid gets no editor at all (null).
            if (Grid.ReadOnly) return null;

            object o = GetValue(cr);

            // A null cell value opens the editor with an empty string.
            return StartEdit(ec, Alignment, MaxLength, o == null ? "" : o.ToString(), cr, ctrlParent, strStartEdit, sew, ptMouse, keyStart);
        }

        protected internal override void SaveEdit(Range cr, Control ctrlEditor, bool fSetAllCells)
        {
            SetValue(cr, ec.TrimmedText, true);
        }

        protected internal override void ClearValue(Reference cr)
        {
            base.ClearValue(cr);
            // After the base clearing, the cell holds an empty string rather than null.
            SetValue(new Range(cr), "", false);
        }

        protected internal override string GetValue(Reference cr, GetValueTypes gvt)
        {
            object o = GetValue(new Range(cr));

            return o == null ? "" : o.ToString();
        }

        protected internal override bool SetValue(Reference cr, string str, bool fExceptionIfInvalid, bool fClearCellComments)
        {
            // Longer text is truncated, not rejected, and fExceptionIfInvalid is not consulted;
            // with MaxLength 5, "abcdefg" is stored as "abcde" and true is returned.
            if (str.Length > MaxLength) str = str.Substring(0, MaxLength);

            SetValue(new Range(cr), str, false);

            return true;
        }

        /// <summary>
        /// Changing the limit affects only later edits and sets; values already stored are not cut
        /// again.
        /// </summary>
        public int MaxLength
        {
            get { return _maxLength; }
            set { _maxLength = value; }
        }

    }
}
