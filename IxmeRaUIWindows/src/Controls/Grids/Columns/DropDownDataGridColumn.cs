/*
 * The column edits each cell through the single combo box held in cb, so only one cell is edited
 * at a time. StartEdit configures that box, raises BeforeEdit with the row object so handlers can
 * fill the items, and can fill the items from the public static fields of the bound property's
 * type. It then passes the box and the current value's text to the base StartEdit. SaveEdit writes
 * the box's SelectedValue back to the cell. Cells paint their back colour, then the value's
 * ToString text in black.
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
    using System.Collections.Generic;
    using System.Windows.Forms;
    using IxmeRa.Stdlib.Collections;
    using Elegant.Ui;

    /// <summary>
    /// Grid column edited through a combo box, shared by all its cells.
    /// </summary>
    public class DropDownDataGridColumn : DataGridControl.Column
	{
        public class BeforeEditEventArgs : EventArgs
        {
            /// <summary>
            /// The field is set once here, to the row object of the cell about to be edited.
            /// </summary>
            public BeforeEditEventArgs(object _o)
            {
                oEditing = _o;
            }

            /// <summary>
            /// Public and writable, so a handler can read which row's object is being edited.
            /// </summary>
            public object oEditing;
        }


        public delegate void BeforeEditEventHandler(object sender, BeforeEditEventArgs e);

        BeforeEditEventHandler beforeEdit;

        public DropDownDataGridColumn()
		{
		}

		public DropDownDataGridColumn(string _strName, FitType ft, int _cWidthPreferred, 
			int _cMinimumWidthPixels, string _strDataMember, object _oDefaultValue) : 
			base(_strName, ft, _cWidthPreferred, _cMinimumWidthPixels, _strDataMember, 
			_oDefaultValue)
		{
		}

        protected override bool ShouldPaintCellBack(GridControl.Cell.Range cr)
        {
            return true;
        }

        /// <summary>
        /// Every cell reports a combo box editor, whatever the range.
        /// </summary>
        protected override bool IsCellEditorComboBox(GridControl.Cell.Range cr)
        {
            return true;
        }

        protected override void Paint(System.Drawing.Graphics g, 
			GridControl.Cell.Range cr, System.Drawing.Rectangle rcCell, 
			System.Drawing.Rectangle rcVisible)
		{
			// Paint back colour first
			PaintCellBack(g, cr, rcCell);

			object o = GetValue(cr);
			// A null value paints as blank text; the colour is fixed and the column's Alignment is
			// used.
			PaintCell(g, cr, rcCell, rcVisible, o == null ? "" : o.ToString(), 
				System.Drawing.Color.Black, Alignment);
		}

        protected internal override System.Windows.Forms.Control StartEdit(GridControl.Cell.Range cr, 
			System.Windows.Forms.Control ctrlParent, string strStartEdit, 
			GridControl.Cell.StartEditWith sew, System.Drawing.Point ptMouse, 
			System.Windows.Forms.Keys keyStart)
        {
            // These settings are reapplied at the start of each edit; autocomplete suggests from
            // and appends the list items, not a custom source.
            cb.ItemHeight = 18;
            cb.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cb.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;

            var rowData = GetRowObject(cr);

            // Handlers get the row object before the list is built, so they can fill or change the
            // combo items for that row.
            if (beforeEdit != null)
            {
                beforeEdit(this, new BeforeEditEventArgs(rowData));
            }

            // Show Drop Down Items
            var v = GetValue(cr);

            // AutoAdd Enums
            if (AutoAddEnums)
            {
                // AutoAddEnums requires DataMember to name a public property on the row object;
                // its public static fields, such as enum members, become the items.
                var t = rowData.GetType().GetProperty(DataMember).PropertyType;

                // A new list is built on every edit, so items never carry over; for an enum with
                // members Low and High it holds those two boxed values.
                cb.DataSource = new List<object>(CollectionHelpers.Select<System.Reflection.MemberInfo, object>(t.GetMembers(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public |
                    System.Reflection.BindingFlags.GetField), f => ((System.Reflection.FieldInfo)f).GetValue(null)));

                // The current value is selected if any item is Equal to it.
                cb.SelectedItem = CollectionHelpers.Find<object>(cb.Items, item => item.Equals(v));
            }

            // The str being edited
            return StartEdit(cb, v == null ? "" : v.ToString(),
                Alignment, cr, ctrlParent, strStartEdit,
                sew, ptMouse, keyStart);
        }
        

        /// <summary>
        /// When false, the items are whatever cb already holds or BeforeEdit handlers put there.
        /// </summary>
        public bool AutoAddEnums { get; set; }

        public event BeforeEditEventHandler BeforeEdit
        {
            add
            {
                Delegate p;

                var c = this.beforeEdit;
                // The combine is retried until no other thread has replaced the delegate between
                // the read and the swap.
                do
                {
                    p = c;
                    Delegate v = Delegate.Combine(p, value);
                    c = System.Threading.Interlocked.CompareExchange(ref this.beforeEdit, (BeforeEditEventHandler)v, (BeforeEditEventHandler)p);
                } while (c != p);
            }

            remove
            {
                Delegate p;

                var c = this.beforeEdit;
                // The same retry as add; removing a handler that is not attached leaves the list
                // unchanged.
                do
                {
                    p = c;
                    Delegate v = Delegate.Remove(p, value);
                    c = System.Threading.Interlocked.CompareExchange(ref this.beforeEdit, (BeforeEditEventHandler)v, (BeforeEditEventHandler)p);
                } while (c != p);
            }
        }

        /// <summary>
        /// Created once with the column and protected, so subclasses can set its items or other
        /// properties directly.
        /// </summary>
        protected Elegant.Ui.ComboBox cb = new Elegant.Ui.ComboBox();
		
		protected internal override void SaveEdit(GridControl.Cell.Range cr,
			System.Windows.Forms.Control ctrlEditor, bool fSetAllCells)
		{
            // Saves SelectedValue, not the typed text.
            SetValue(cr, cb.SelectedValue, true);
		}
    }
}
