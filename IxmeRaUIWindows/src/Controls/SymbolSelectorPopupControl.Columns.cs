/*
 * Grid-cell popup that edits only the symbol and fill of a CodingStyle through one symbol grid.
 * Choosing an entry raises SelectionChanged and closes the popup straight away. The grid then
 * reads the result through GetValue, which keeps the cell's existing color. Cells are drawn as an
 * 8×8 symbol centred in the cell.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using IxmeRa.Stdlib;
using IxmeRa.Stdlib.GDI;
using IxmeRa.Core;
using IxmeRa.UI.Windows.Controls.Grids.Columns;

namespace IxmeRa.UI.Windows.Controls
{
  [EnableTypeLookup]
  public class SymbolSelectorPopupControl : PopupControlContent
  {
    public SymbolSelectorPopupControl ()
		{
			this.InitializeComponent ();
			symbolSelector.ShowNone = true;
			symbolSelector.ShowSelection = true;
			symbolSelector.SelectedIndexChanged += new EventHandler (symbolSelector_SelectedIndexChanged);
    }

		/// <summary>
		/// A selection is final here: SelectionChanged goes out before ClosePopup ends the cell
		/// edit.
		/// </summary>
		void symbolSelector_SelectedIndexChanged (object sender, EventArgs e)
		{
			OnSelectionChanged ();
			ClosePopup ();
		}

    public override object GetValue (object currentValue)
    {
      // Color is carried over from the current cell value, or left at the CodingStyle default when
      // there is none. Symbol -1 is returned inside a style rather than as null.
      CodingStyle cv = new CodingStyle
			{
				Symbol = Symbol,
				Filled = IsSymbolFilled
			};
			if (currentValue != null)
			{
				cv.Color = ((CodingStyle)currentValue).Color;
      }
      return cv;
    }
    /// <summary>
    /// Fill is cleared first so the Symbol setter can find the unfilled entry for every symbol, and
    /// only then is the real fill applied, matching the full style popup.
    /// </summary>
    public override void SetValue (object o)
    {
			CodingStyle cv = (CodingStyle)o;
			IsSymbolFilled = false;
			Symbol = (cv == null ? (Symbols)(-1) : cv.Symbol);
			IsSymbolFilled = (cv != null  && cv.Filled);
    }

    public override void PaintStatic (System.Drawing.Graphics g, System.Drawing.Rectangle rcCell, object o)
    {
      // Centres an 8×8 box in the cell; for example, a 40×20 cell at (0,0) gives a box at (16,6).
      Rectangle rcSymbol = new Rectangle (rcCell.X + (rcCell.Width - 8) / 2, rcCell.Y + (rcCell.Height - 8) / 2, 8, 8);
      CodingStyle cv = (CodingStyle)o;
      // No symbol paints nothing, and a Transparent color is drawn black so a style with no color
      // still shows its symbol.
      if (cv != null && (int)cv.Symbol != -1)
        symbolSelector.PaintSymbol ((cv.Color == Color.Transparent ? Color.Black : cv.Color), new SymbolFill { Filled = cv.Filled, Symbol = cv.Symbol }, g, rcSymbol);
    }

    public Symbols Symbol
    {
      get { return symbolSelector.SelectedSymbol.Symbol; }
			set { symbolSelector.SelectedSymbol = new SymbolFill { Symbol = value, Filled = this.IsSymbolFilled }; }
    }

    public bool IsSymbolFilled
    {
      get { return symbolSelector.SelectedSymbol.Filled; }
      set { symbolSelector.SelectedSymbol = new SymbolFill { Symbol = this.Symbol, Filled = value }; }
    }

    SymbolSelectorControl symbolSelector;

		/// <summary>
		/// 4 columns by 3 rows. The constructor, which runs after this method, turns ShowSelection
		/// back on.
		/// </summary>
		private void InitializeComponent ()
		{
			this.symbolSelector = new IxmeRa.UI.Windows.Controls.SymbolSelectorControl();
			this.SuspendLayout();
			// 
			// symbolSelector
			// 
			this.symbolSelector.Columns = 4;
			this.symbolSelector.Id = "6bdb47ae-84e8-4587-912f-f343533364e0";
			this.symbolSelector.IsInGrid = false;
			this.symbolSelector.Location = new System.Drawing.Point(0, 0);
			this.symbolSelector.Name = "symbolSelector";
			this.symbolSelector.Rows = 3;
			this.symbolSelector.Direction = System.Windows.Forms.Orientation.Horizontal;
			this.symbolSelector.ShowSelection = false;
			this.symbolSelector.Size = new System.Drawing.Size(81, 81);
			this.symbolSelector.TabIndex = 0;
			this.symbolSelector.Text = "buttonControl2";
			// 
			// StyleSelectorControl
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.symbolSelector);
			this.Name = "StyleSelectorControl";
			this.Size = new System.Drawing.Size(81, 81);
			this.ResumeLayout(false);

		}
  }
}
