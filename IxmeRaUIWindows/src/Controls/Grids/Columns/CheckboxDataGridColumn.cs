/*
 * Grid column that shows each cell as a centered checkbox and can draw a header checkbox
 * summarizing the whole column. Values are read as bool through ConvertToBool, so bools, nulls and
 * convertible types all display. A click on a cell, or a space key that starts editing, toggles
 * the cell unless its row is read-only. Text export writes "True" or "False", and text import
 * reads "true" or "yes" as checked. The header's state and click action come from the
 * IsHeaderChecked and HeaderClicked events when they are subscribed; otherwise every row is
 * counted or set.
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
    using System.ComponentModel;
    using System.Windows.Forms;

	public class CheckboxDataGridColumn : DataGridControl.Column
	{
		/// <summary>
		/// Side of the square checkbox in pixels, used for both the header and the cells.
		/// </summary>
		const int wCheckbox = 15;

        public delegate CheckState IsHeaderCheckedHandler();

        IsHeaderCheckedHandler isHeaderChecked;

        public delegate void HeaderClickHandler(CheckState cs);

        HeaderClickHandler headerClicked;
		TypeConverter tc;

		public CheckboxDataGridColumn()
		{
		}

		public CheckboxDataGridColumn(string _strName, FitType ft,
			int _cWidthPreferred, int _cMinimumWidthPixels) :
			this(_strName, ft, _cWidthPreferred, _cMinimumWidthPixels, null)
		{
		}

		public CheckboxDataGridColumn(string _strName, FitType ft,
			int _cWidthPreferred, int _cMinimumWidthPixels, string strDataMember)
			: base(_strName, ft, _cWidthPreferred, _cMinimumWidthPixels, 
			strDataMember, null)
		{
		}

        public bool ShowHeaderCheckbox
        {
            get;
            set;
        }


        /// <summary>
        /// Adds and removes handlers without a lock. Each pass combines with the delegate just read
        /// and retries if another thread replaced it before the exchange. HeaderClicked uses the
        /// same pattern.
        /// </summary>
        public event IsHeaderCheckedHandler IsHeaderChecked
        {
            add
            {
                Delegate p;

                var c = this.isHeaderChecked;
                do
                {
                    p = c;
                    Delegate v = Delegate.Combine(p, value);
                    c = System.Threading.Interlocked.CompareExchange(ref this.isHeaderChecked, (IsHeaderCheckedHandler)v, (IsHeaderCheckedHandler)p);
                } while (c != p);
            }

            remove
            {
                Delegate p;
                
                var c = this.isHeaderChecked;
                do
                {
                    p = c;
                    Delegate v = Delegate.Remove(p, value);
                    c = System.Threading.Interlocked.CompareExchange(ref this.isHeaderChecked, (IsHeaderCheckedHandler)v, (IsHeaderCheckedHandler)p);
                } while (c != p);
            }
        }

        /// <summary>
        /// A subscribed handler decides alone. Otherwise every row is read through ConvertToBool.
        /// Example: two true rows and one false row give Indeterminate, and all true rows give
        /// Checked. No true rows, including an empty list, give Unchecked.
        /// </summary>
        protected CheckState OnIsHeaderChecked()
		{
            // default behaviour if there is no handler
            if ((isHeaderChecked) != null)
            {
                return this.isHeaderChecked();
            }

			int nChecked = 0;
			int nUnchecked = 0;
			for (int i = 0; i < Grid.ListCount; ++i)
			{
				if (ConvertToBool(GetValue(i)))
				{
					++nChecked;
				}
				else
				{
					++nUnchecked;
				}
			}

			if (nChecked != 0)
			{
				if (nUnchecked != 0)
				{
					return CheckState.Indeterminate;
				}
				else
				{
					return CheckState.Checked;
				}
			}
			else
			{
				return CheckState.Unchecked;
			}
		}

        public event HeaderClickHandler HeaderClicked
        {
            add
            {
                Delegate p;

                var c = this.headerClicked;
                do
                {
                    p = c;
                    Delegate v = Delegate.Combine(p, value);
                    c = System.Threading.Interlocked.CompareExchange(ref this.headerClicked, (HeaderClickHandler)v, (HeaderClickHandler)p);
                } while (c != p);
            }

            remove
            {
                Delegate p;

                var c = this.headerClicked;
                do
                {
                    p = c;
                    Delegate v = Delegate.Remove(p, value);
                    c = System.Threading.Interlocked.CompareExchange(ref this.headerClicked, (HeaderClickHandler)v, (HeaderClickHandler)p);
                } while (c != p);
            }
        }

		/// <summary>
		/// Without a handler, a Checked state clears every row. An Unchecked or Indeterminate state
		/// sets every row, because each row receives cs != Checked.
		/// </summary>
		protected void OnHeaderClicked(CheckState cs)
		{
            // default behaviour if there is no handler
            if ((headerClicked) != null)
            {
                headerClicked(cs);
                return;
            }

            for (int i = 0; i < Grid.ListCount; ++i)
            {
                SetValue(i, cs != CheckState.Checked, false);
            }
        }

		/// <summary>
		/// Non-bool values go through the TypeConverter of their own type, as cells may hold values
		/// of differing types; one that cannot convert to bool, such as a string's, leaves the value
		/// to the bool converter, which reads "True" and "False". A null value reads as false, as the
		/// text export reads it.
		/// </summary>
		private bool ConvertToBool(object o)
		{
			if (o == null)
			{
				return false;
			}

			if (o is bool)
			{
				return (bool) o;
			}

			tc = TypeDescriptor.GetConverter(o);

			return (bool) (tc.CanConvertTo(typeof(bool)) ? tc.ConvertTo(o, typeof(bool)) : TypeDescriptor.GetConverter(typeof(bool)).ConvertFrom(o));
		}

		/// <summary>
		/// Text is centered in the header width left after the checkbox margin. Example: header
		/// width 100, text width 40, margin 15 gives text X = left + 15 + (100 - 15 - 40) / 2 =
		/// left + 37. The checkbox then sits at left + 22, directly before the text.
		/// </summary>
		protected internal override void PaintHeader(System.Drawing.Graphics g, HeaderState hs)
		{
			DataGridControl.Column col = this;
			System.Drawing.Rectangle rcHeader =  col.HeaderDisplayRectangle;

			IxmeRa.Stdlib.GDI.Paint.PaintHeader(g, rcHeader, hs);
			int leftMargin = ShowHeaderCheckbox ? wCheckbox : 0;

			System.Drawing.Size ts = 
				System.Windows.Forms.TextRenderer.MeasureText(g, col.Name, Grid.Font);

			System.Drawing.Rectangle rectangle = new System.Drawing.Rectangle(
				rcHeader.X + leftMargin + (rcHeader.Width - leftMargin - ts.Width) / 2,  
				rcHeader.Y + (rcHeader.Height - ts.Height) / 2, 
				ts.Width, ts.Height); 

			// Draw the text
			System.Windows.Forms.TextRenderer.DrawText(g, col.Name, Grid.Font, rectangle, 
				System.Drawing.Color.Black);

			// Draw the checkbox if it's been created
			if (leftMargin > 0)
			{
				System.Drawing.Rectangle rc = new System.Drawing.Rectangle(rectangle.X - leftMargin, 
					rcHeader.Y + (rcHeader.Height - wCheckbox) / 2,
					wCheckbox, wCheckbox);

				// Get the 'root' checkstate
				CheckState cs = OnIsHeaderChecked();

				// Indeterminate is drawn as a checked but inactive box, and Checked as a normal
				// checked box.
				System.Windows.Forms.ControlPaint.DrawCheckBox(g, rc,
					(cs == CheckState.Indeterminate ? ButtonState.Inactive : ButtonState.Normal) |
					ButtonState.Flat | ((cs == CheckState.Checked || cs == CheckState.Indeterminate)
					? ButtonState.Checked : ButtonState.Normal));
			}
		}

		protected override bool ShouldPaintCellBack(GridControl.Cell.Range cr)
		{
			return true;
		}
		
		protected override void Paint(System.Drawing.Graphics g, GridControl.Cell.Range cr, 
			System.Drawing.Rectangle rcCell, System.Drawing.Rectangle rcVisible)
		{
			object o = GetValue(cr);
			// A null cell returns before the background is painted, so it shows neither background
			// from this method nor a checkbox.
			if (o == null)
				return;

			bool b = ConvertToBool(o);

			// Paint back colour first
			PaintCellBack(g, cr, rcCell);

			// Allow a 'padding' border of 1 pixel each side
			System.Drawing.Rectangle rcInner = new System.Drawing.Rectangle(rcCell.X + 1, rcCell.Y + 1, rcCell.Width - 1, rcCell.Height - 1);

			// Place the checkbox in the middle
			System.Drawing.Rectangle rc = new System.Drawing.Rectangle(rcInner.X + (rcInner.Width - wCheckbox) / 2,
				rcInner.Y + (rcInner.Height - wCheckbox) / 2, wCheckbox, wCheckbox);

            // Example: a 30-pixel-wide cell gives a 29-wide inner rectangle and a box at X + 1 +
            // (29 - 15) / 2 = X + 8. Read-only rows draw the box as inactive.
            System.Windows.Forms.ControlPaint.DrawCheckBox(g, rc,
                (IsReadOnly(Grid[cr.Row]) ? ButtonState.Inactive : ButtonState.Normal) |
                ButtonState.Flat | (b ? ButtonState.Checked : ButtonState.Normal));
		}

        protected override void PaintBackground(System.Drawing.Graphics g, GridControl.Cell.Range cr, System.Drawing.Rectangle rcPaint)
        {
            base.PaintBackground(g, cr, rcPaint);
        }


		/// <summary>
		/// Read-only rows are left unchanged. Otherwise the value is inverted and only that cell is
		/// repainted.
		/// </summary>
		private void ToggleValue(GridControl.Cell.Range rg)
		{
			if (!IsReadOnly(Grid[rg.Row]))
			{
				// A cell of another type is read as ConvertToBool reads it and gets a bool back.
				SetValue(rg, !ConvertToBool(GetValue(rg)) , false);
				Grid.Invalidate(rg);
			}
		}

		/// <summary>
		/// Text export: a null cell reads as "False", and any other value reads as "True" or
		/// "False" through ConvertToBool.
		/// </summary>
		protected internal override string GetValue(GridControl.Cell.Reference cr,
			GridControl.Cell.GetValueTypes gvt)
		{
			object o = GetValue(new GridControl.Cell.Range(cr));
			if (o == null)
            {
				return "False";
            }
				
			return ConvertToBool(o) ? "True" : "False";
		}
		
		/// <summary>
		/// Text import: only "true" or "yes", in any letter case, set the cell. Every other string
		/// clears it, and the method reports success for every input.
		/// </summary>
		protected internal override bool SetValue(GridControl.Cell.Reference cr,	string str, 
			bool fExceptionIfInvalid, bool fClearCellComments)
		{
			bool b = false;
			switch (str.ToLower())
			{
				case "true" :
				case "yes" :
					b = true;
					break;
			}

			SetValue(new GridControl.Cell.Range(cr), b , false);
			return true;
		}
		
		/// <summary>
		/// The header state is computed before OnHeaderClicked runs, so the click acts on the state
		/// shown at that moment.
		/// </summary>
		protected internal override void OnHeaderClick(GridControl.GridEventArgs e)
		{
			if (ShowHeaderCheckbox)
			{
				OnHeaderClicked(OnIsHeaderChecked()); 
			}
		}

		/// <summary>
		/// Only clicks over the data cell area toggle; every click still reaches the base handler
		/// afterwards.
		/// </summary>
		protected internal override void OnMouseClick(GridControl.GridEventArgs e)
		{
			if (e.IsOverCell && e.OverCell.Area == GridControl.Cell.Range.Areas.Cells)
			{
				ToggleValue(e.OverCell);
			}

			base.OnMouseClick (e);
		}

		protected internal override System.Windows.Forms.Control StartEdit(GridControl.Cell.Range cr, 
			System.Windows.Forms.Control ctrlParent, string strStartEdit, GridControl.Cell.StartEditWith sew,
			System.Drawing.Point ptMouse, System.Windows.Forms.Keys keyStart)
		{
			// A space key that starts editing toggles the cell before base editing begins.
			if (sew == GridControl.Cell.StartEditWith.Keypress && strStartEdit == " ")
			{
				// Toggle the value
				ToggleValue(cr);
			}

			return base.StartEdit(cr, ctrlParent, strStartEdit, sew, ptMouse, keyStart);
		}

		protected internal override bool WantsKey(System.Windows.Forms.Keys keyData)
		{
			return base.WantsKey (keyData);
		}
	}
}
