/*
 * Base class for an editor shown inside a grid popup. Subclasses override SetValue, GetValue and
 * PaintStatic, and call OnSelectionChanged when the edited value changes. The column assigns Grid
 * before showing the popup, and ClosePopup relies on Grid to end the cell edit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxmeRa.Stdlib.Controls.Grids.Columns
{
	public class PopupControlContent : UserControl
	{
		public event EventHandler SelectionChanged;

		protected void OnSelectionChanged()
		{
			if(SelectionChanged!=null) 
				SelectionChanged(this, EventArgs.Empty);
		}

        public PopupControlContent()
		{
		}

        public GridControl Grid { get; internal set; }

        public void ClosePopup()
        {
            Grid.EditCellEnd(true);
        }

        public virtual void SetValue(object o)
        {
        }

        public virtual object GetValue(object currentValue)
        {
            return null;
        }

        public virtual void PaintStatic(Graphics g, Rectangle rc, object o)
        {
            
        }
	}
}
