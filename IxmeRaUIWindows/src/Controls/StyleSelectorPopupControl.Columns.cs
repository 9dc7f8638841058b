/*
 * Grid-cell popup that edits a whole CodingStyle: a color from either a swatch palette or a color
 * wheel, plus a symbol and fill from a symbol grid. Both color controls share one pair of handlers
 * that keep a committed color and a previewed one. The symbol and fill live only in the symbol
 * grid's selection and are read back through Symbol and IsSymbolFilled. Every change raises
 * SelectionChanged, but the popup closes only through OK or None, and None clears the symbol so
 * GetValue returns null.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

using IxmeRa.Stdlib;
using IxmeRa.Stdlib.GDI;
using IxmeRa.Core;
using IxmeRa.UI.Windows.Controls.Grids.Columns;

namespace IxmeRa.UI.Windows.Controls
{
  [EnableTypeLookup]
  public class StyleSelectorControl : PopupControlContent
  {
    public StyleSelectorControl ()
		{
			this.InitializeComponent ();
			// The palette is taken from the static field here, so Colors must be set before the
			// control is built.
			colorSelector.Palette = _colors;
			colorSelector.Selected += new ColorSelectedHandler (colorSelector_Selected);
			colorWheel.Selected += new ColorSelectedHandler (colorSelector_Selected);
			colorSelector.ResetSelection += new ColorResetHandler (colorSelector_ResetSelection);
			colorWheel.ResetSelection += new ColorResetHandler (colorSelector_ResetSelection);
			symbolSelector.SelectedIndexChanged += new EventHandler (symbolSelector_SelectedIndexChanged);
			btnOK.Click += new EventHandler (btnOK_Click);
			btnNone.Click += new EventHandler (btnNone_Click);
    }

		void colorSelector_ResetSelection ()
		{
			Color = permanentColor;
			OnSelectionChanged ();
		}

		/// <summary>
		/// Committing a color while no symbol is chosen selects the unfilled Square; otherwise
		/// GetValue would return null for symbol -1 and drop the color. Unlike the color-only
		/// popup, a commit does not close the popup; the OK button does.
		/// </summary>
		void colorSelector_Selected (Color c, bool previewOnly)
		{
			tempColor = c;
			if (!previewOnly)
			{
				Color = c;
				if ((int)Symbol == -1) Symbol = Symbols.Square;
			}
			OnSelectionChanged ();
		}

		void symbolSelector_SelectedIndexChanged (object sender, EventArgs e)
		{
			OnSelectionChanged ();
		}

		/// <summary>
		/// Symbol -1 maps to no selection in the symbol grid, which makes GetValue return null for
		/// the cell.
		/// </summary>
		void btnNone_Click (object sender, EventArgs e)
		{
			Symbol = (Symbols)(-1);
			ClosePopup ();
		}

		void btnOK_Click (object sender, EventArgs e)
		{
			ClosePopup ();
		}

		Color permanentColor, tempColor;
    public Color Color
    {
      get { return tempColor; }
			set
			{
				tempColor = permanentColor = value;
			}
    }

		/// <summary>
		/// Symbol and IsSymbolFilled are two views of one selected grid entry. Each setter looks up
		/// the entry that pairs the new half with the current other half, so a pair absent from the
		/// symbol list ends with no selection.
		/// </summary>
		public Symbols Symbol
		{
			get { return symbolSelector.SelectedSymbol.Symbol; }
			set { symbolSelector.SelectedSymbol = new SymbolFill { Symbol = value, Filled = IsSymbolFilled }; }
		}

		public bool IsSymbolFilled
		{
			get { return symbolSelector.SelectedSymbol.Filled; }
			set { symbolSelector.SelectedSymbol = new SymbolFill { Symbol = Symbol, Filled = value }; }
		}

    /// <summary>
    /// Symbol -1 means None was chosen, so the cell gets no style at all rather than a style with
    /// no symbol.
    /// </summary>
    public override object GetValue (object currentValue)
    {
			if (Symbol == (Symbols)(-1)) return null;
      return new CodingStyle
      {
				Color = Color,
				Filled = IsSymbolFilled,
				Symbol = Symbol
      };
    }
    /// <summary>
    /// Fill is cleared first because the Symbol setter keeps the current fill, and line symbols
    /// exist only unfilled. For a filled Circle: fill false, then Circle selects the unfilled
    /// Circle, then fill true selects the filled one. A null value gives no symbol and the first
    /// palette color, so Colors needs at least one entry.
    /// </summary>
    public override void SetValue (object o)
    {
			CodingStyle cv = (CodingStyle) o;
			Color = (cv == null ? _colors[0] : cv.Color);
			IsSymbolFilled = false;
			Symbol = (cv == null ? (Symbols) (-1) : cv.Symbol);
			IsSymbolFilled = (cv != null && cv.Filled);
    }

		static Color[] _colors;
    public static Color[] Colors
    {
      set { _colors = value; }
    }

    public override void PaintStatic(System.Drawing.Graphics g, System.Drawing.Rectangle rc, object o)
		{
			CodingStyle cv = (CodingStyle) o;
			if (cv != null)
			{
				symbolSelector.PaintSymbol (cv.Color, new SymbolFill { Filled = cv.Filled, Symbol = cv.Symbol }, g, rc);
			}
		}

    /// <summary>
    /// Light gray separators run along the top and bottom of the swatch column. A vertical one sits
    /// at x 104, between the None button (0–104) and the OK button (from 105), running from the
    /// swatch bottom to the foot of the control.
    /// </summary>
    protected override void OnPaintBackground (PaintEventArgs e)
    {
      base.OnPaintBackground (e);
      e.Graphics.Clear (Color.White);
			e.Graphics.DrawLine (Pens.LightGray, 0, colorSelector.Top, Width, colorSelector.Top);
			e.Graphics.DrawLine (Pens.LightGray, 0, colorSelector.Bottom - 1, Width, colorSelector.Bottom - 1);
			e.Graphics.DrawLine (Pens.LightGray, btnNone.Right, colorSelector.Bottom - 1, btnNone.Right, Height);
    }

    SymbolSelectorControl symbolSelector;
		ButtonControl btnNone;
		ButtonControl btnOK;
		ColorWheelSelectorControl  colorWheel;
		ColorSelectorControl colorSelector;

		/// <summary>
		/// Layout: a 116 px square wheel at the left, swatches in 2×5 cells at x 120, symbols in
		/// 2×6 cells at x 168, and a row of None and OK buttons 18 px high at y 121.
		/// </summary>
		private void InitializeComponent ()
		{
			this.colorSelector = new IxmeRa.UI.Windows.Controls.ColorSelectorControl();
			this.symbolSelector = new IxmeRa.UI.Windows.Controls.SymbolSelectorControl();
			this.btnNone = new IxmeRa.UI.Windows.Controls.ButtonControl();
			this.btnOK = new IxmeRa.UI.Windows.Controls.ButtonControl();
			this.colorWheel = new IxmeRa.UI.Windows.Controls.ColorWheelSelectorControl();
			this.SuspendLayout();
			// 
			// colorSelector
			// 
			this.colorSelector.Columns = 2;
			this.colorSelector.Id = "47ae6a6f-dbd6-4267-ae8e-b0411c10a6aa";
			this.colorSelector.IsInGrid = false;
			this.colorSelector.LivePreviewSelection = true;
			this.colorSelector.Location = new System.Drawing.Point(120, 0);
			this.colorSelector.Name = "colorSelector";
			this.colorSelector.Rows = 5;
			this.colorSelector.Size = new System.Drawing.Size(49, 121);
			this.colorSelector.TabIndex = 1;
			this.colorSelector.ShowSelection = false;
			this.colorSelector.Text = "buttonControl1";
			this.colorSelector.Direction = System.Windows.Forms.Orientation.Vertical;
			// 
			// symbolSelector
			// 
			this.symbolSelector.Columns = 2;
			this.symbolSelector.Id = "6bdb47ae-84e8-4587-912f-f343533364e0";
			this.symbolSelector.IsInGrid = false;
			this.symbolSelector.Location = new System.Drawing.Point(168, 0);
			this.symbolSelector.Name = "symbolSelector";
			this.symbolSelector.Rows = 6;
			this.symbolSelector.Size = new System.Drawing.Size(41, 121);
			this.symbolSelector.TabIndex = 0;
			this.symbolSelector.Text = "buttonControl2";
			this.symbolSelector.Direction = System.Windows.Forms.Orientation.Horizontal;
			// 
			// btnNone
			// 
			this.btnNone.Id = "6e72424c-3766-4026-aa4e-b007b8ebebd4";
			this.btnNone.FlatStyle = Elegant.Ui.FlatStyle.NoBorders;
			this.btnNone.Location = new System.Drawing.Point(0, 121);
			this.btnNone.Name = "btnNone";
			this.btnNone.Size = new System.Drawing.Size(104, 18);
			this.btnNone.TabIndex = 4;
			this.btnNone.Text = "None";
			// 
			// btnOK
			// 
			this.btnOK.Id = "b38ca29a-7b23-4253-8298-8c10f4a9eec2";
			this.btnOK.FlatStyle = Elegant.Ui.FlatStyle.NoBorders;
			this.btnOK.Location = new System.Drawing.Point(105, 121);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(104, 18);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "OK";
			// 
			// colorWheel
			// 
			this.colorWheel.CentreProportion = 0.55F;
			this.colorWheel.Id = "6b5d7157-0b23-4a25-865b-24a3f14c3ff5";
			this.colorWheel.IsInGrid = false;
			this.colorWheel.Location = new System.Drawing.Point(2, 2);
			this.colorWheel.Name = "colorWheel";
			this.colorWheel.LivePreviewSelection = true;
			this.colorWheel.Size = new System.Drawing.Size(116, 116);
			this.colorWheel.Step = 3;
			this.colorWheel.TabIndex = 2;
			this.colorWheel.Text = "colorSelectorControl1";
			// 
			// StyleSelectorControl
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.colorWheel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnNone);
			this.Controls.Add(this.symbolSelector);
			this.Controls.Add(this.colorSelector);
			this.Name = "StyleSelectorControl";
			this.Size = new System.Drawing.Size(209, 139);
			this.ResumeLayout(false);

		}
  }
}
