/*
 * Grid-cell popup that edits only the color of a CodingStyle through one palette swatch control.
 * The swatch control's Selected event reports both previews and commits, and its ResetSelection
 * event restores the last commit. Both update a committed/previewed color pair and raise
 * SelectionChanged. A commit also closes the popup, and the grid then reads the result through
 * GetValue.
 */
using System.Drawing;
using System.Windows.Forms;

using IxmeRa.Stdlib;
using IxmeRa.Core;
using IxmeRa.UI.Windows.Controls.Grids.Columns;

namespace IxmeRa.UI.Windows.Controls
{
  [EnableTypeLookup]
  public class ColorSelectorPopupControl : PopupControlContent
  {
    public ColorSelectorPopupControl ()
		{
			this.InitializeComponent ();
			colorSelector.Palette = _colors;
			colorSelector.ShowNone = true;
			colorSelector.ShowSelection = true;
			colorSelector.Selected += new ColorSelectedHandler (colorSelector_Selected);
			colorSelector.ResetSelection += new ColorResetHandler (colorSelector_ResetSelection);
    }

		/// <summary>
		/// A cancelled preview falls back to the last committed color, and the Color setter also
		/// puts that color back into the swatch control's selection.
		/// </summary>
		void colorSelector_ResetSelection ()
		{
			Color = permanentColor;
			OnSelectionChanged ();
		}

		/// <summary>
		/// A preview changes only tempColor, which the Color getter returns, so SelectionChanged
		/// listeners see the previewed color while the committed one is kept for a reset.
		/// SelectionChanged fires before ClosePopup, so it runs while the cell is still being
		/// edited.
		/// </summary>
		void colorSelector_Selected (Color c, bool previewOnly)
		{
			tempColor = c;
			if (!previewOnly)
			{
				Color = c;
			}
			OnSelectionChanged ();
			if (!previewOnly)
			{
				ClosePopup ();
			}
		}


		Color permanentColor, tempColor;
    public Color Color
    {
      get { return tempColor; }
			set
			{
				colorSelector.SelectedColor = tempColor = permanentColor = value;
			}
    }

    public override object GetValue (object currentValue)
    {
			// Only the color comes from this popup. Symbol and Filled are carried over from the
			// cell's current value, and stay at CodingStyle defaults when there is none.
			CodingStyle cv1 = new CodingStyle
			{
				Color = Color
			};
			if (currentValue != null)
			{
				cv1.Symbol = ((CodingStyle)currentValue).Symbol;
				cv1.Filled = ((CodingStyle) currentValue).Filled;
			}
			return cv1;
    }
    public override void SetValue (object o)
    {
			// A null cell value maps to Transparent, which PaintStatic leaves undrawn.
			Color = (o == null ? Color.Transparent : ((CodingStyle)o).Color);
    }
    /// <summary>
    /// The palette is read only in the constructor, so it must be assigned before an instance is
    /// built.
    /// </summary>
    public static Color[] Colors
    {
      set { _colors = value; }
    }

    public override void PaintStatic(System.Drawing.Graphics g, System.Drawing.Rectangle rc, object o)
		{
			CodingStyle cv1 = (CodingStyle) o;
			if (cv1 != null && cv1.Color != Color.Transparent)
			{
				Rectangle rcMiddle = rc;
				using (Brush b = new SolidBrush (cv1.Color))
				{
					g.FillRectangle (b, rcMiddle);
				}
				using (Pen dp = new Pen (cv1.Color))
				{
					g.DrawRectangle (dp, rcMiddle);
				}
			}
		}

		static Color[] _colors;
		ColorSelectorControl colorSelector;

		private void InitializeComponent ()
		{
			this.colorSelector = new IxmeRa.UI.Windows.Controls.ColorSelectorControl();
			this.SuspendLayout();
			// 
			// colorSelector
			// 
			this.colorSelector.Columns = 3;
			this.colorSelector.Direction = System.Windows.Forms.Orientation.Vertical;
			this.colorSelector.Id = "47ae6a6f-dbd6-4267-ae8e-b0411c10a6aa";
			this.colorSelector.IsInGrid = false;
			this.colorSelector.Location = new System.Drawing.Point(0, 0);
			this.colorSelector.Name = "colorSelector";
			this.colorSelector.Rows = 3;
			this.colorSelector.ShowSelection = false;
			this.colorSelector.Size = new System.Drawing.Size(73, 97);
			this.colorSelector.TabIndex = 1;
			this.colorSelector.Text = "buttonControl1";
			// 
			// StyleSelectorControl
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.colorSelector);
			this.Name = "StyleSelectorControl";
			this.Size = new System.Drawing.Size(73, 97);
			this.ResumeLayout(false);

		}
  }
}
