/*
 * Grid column that edits dates with one shared DateTimePicker, limited to 2000 through 2100 and
 * using the short format, and shows cells through a composite format string. StartEdit loads the
 * cell value into the picker, PositionEditor fits it to the cell, and SaveEdit writes the picker's
 * value back. Cells that do not hold a DateTime show as empty.
 */
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Debugging;
using IxmeRa.Stdlib.GDI;
using IxmeRa.Stdlib.Maths;
using IxmeRa.Stdlib.Testing;
using IxmeRa.Stdlib.UI;
namespace IxmeRa.UI.Windows.Controls.Grids.Columns
{
	using System;
    using System.Drawing;
    using System.Windows.Forms;

	public class DateTimeDataGridColumn : DataGridControl.Column
    {
        GridControl.Cell.StartEditWith sewStartedWith;

        DateTimePicker dtp = new System.Windows.Forms.DateTimePicker { 
            MinDate = new DateTime(2000, 1, 1), MaxDate = new DateTime(2100, 1, 1),
            Format = DateTimePickerFormat.Short };

        /// <summary>
        /// Home and End always go to the picker. Left and Right go there only when sewStartedWith
        /// records a mouse-click or F2 start; otherwise the base decides.
        /// </summary>
        protected internal override bool WantsKey(System.Windows.Forms.Keys keyData)
		{
            switch (keyData)
            {
                case Keys.Left:
                case Keys.Right:
                    // would be nice if these worked... but no
                    return sewStartedWith == GridControl.Cell.StartEditWith.MouseClick || sewStartedWith == GridControl.Cell.StartEditWith.F2;
                case Keys.Home:
                case Keys.End:
                    return true;
                default:
                    return base.WantsKey(keyData);
            }
        }


		protected internal override Control StartEdit(GridControl.Cell.Range cr, Control ctrlParent, 
			string strStartEdit, GridControl.Cell.StartEditWith sew, Point ptMouse, Keys keyStart)
        {
            

            // Show Drop Down with current value
            var date = GetDateTime(GetValue(cr));
            
            // An empty or non-date cell opens on the current date; a value outside the picker
            // range opens at the nearest limit.
            dtp.Value = (date.HasValue == false) ? DateTime.Now
                : (date.Value < dtp.MinDate ? dtp.MinDate : (date.Value > dtp.MaxDate ? dtp.MaxDate : date.Value));

            return dtp;
        }

		protected internal override void PositionEditor(System.Windows.Forms.Control ctrlEditor,
			System.Drawing.Rectangle rcInsideCell)
        {
            // The editor sits one pixel higher, one pixel wider and three pixels shorter than the
            // cell interior.
            ctrlEditor.Bounds = new System.Drawing.Rectangle(rcInsideCell.Left, rcInsideCell.Top - 1, rcInsideCell.Width + 1, rcInsideCell.Height - 3);
        }


		protected internal override void SaveEdit(GridControl.Cell.Range cr,	Control ctrlEditor,
			bool fSetAllCells)
		{
            SetValue(cr, dtp.Value, true);
		}


        /// <summary>
        /// Composite format applied to each date in Text. A new value repaints the whole grid when
        /// one is attached; setting the same value does nothing.
        /// </summary>
        public string DisplayFormat
        {
            get
            {
                return _displayFormat;
            }

            set
            {
                if (_displayFormat == value)
                    return;

                _displayFormat = value;

                if (Grid != null)
                {
                    Grid.Invalidate();
                }
            }
        }
        string _displayFormat = "{0:d}"; // default is short date

        /// <summary>
        /// Any value that is not a DateTime, including null, yields null. Text shows that as an
        /// empty string, and StartEdit replaces it with the current date.
        /// </summary>
        protected DateTime? GetDateTime(object o)
        {
            if (o is DateTime?)
            {
                return (DateTime?)o;
            }
            else if (o is DateTime)
            {
                return (DateTime)o;
            }
            return null;
        }

        protected override string Text(GridControl.Cell.Range cr)
        {
            var date = GetDateTime(GetValue(cr));
            if (date == null)
                return "";

            if (date is DateTime)
            {
                return string.Format(DisplayFormat, (DateTime)date);
            }
            return date.ToString();
        }
    }
}
