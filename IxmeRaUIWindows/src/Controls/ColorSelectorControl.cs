/*
 * Grid selector that draws each Palette colour as a cell and maps SelectedIndex to a colour.
 * Transparent stands for no selection (index -1). Index changes and resets are passed on through
 * the Selected and ResetSelection events. The shared default palette of 48 colours is built from
 * HSL the first time it is read.
 */
using IxmeRa.Stdlib.GDI;
using IxmeRa.Stdlib.CodeGenerator;
using IxmeRa.Stdlib.Collections;
using System.ComponentModel;
using System.Drawing;
namespace IxmeRa.UI.Windows.Controls
{
	[global::System.ComponentModel.DesignerCategory("Code")]
	public class ColorSelectorControl : GridLayoutSelectorControl
	{
		static Color[] cpDefault;
		public ColorSelectorControl()
		{
			Palette = DefaultPalette;
			CellSize = 24;
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color[] Palette { get; set; }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color SelectedColor
		{
			get
			{
				// An index of -1 reads as Transparent, and writing Transparent sets the index back
				// to -1.
				return SelectedIndex == -1 ? Color.Transparent : Palette[SelectedIndex];
			}
			set
			{
				SelectedIndex = value == Color.Transparent ? -1 : IxmeRa.Stdlib.Collections.CollectionHelpers.IndexOf(Palette, value);
			}
		}
		public event ColorSelectedHandler Selected;
		public event ColorResetHandler ResetSelection;
		protected override void OnSelectedIndexChanged(int i, bool preview)
		{
			base.OnSelectedIndexChanged(i, preview);
			// A negative index is reported as Transparent; preview tells a hover apart from a real
			// choice.
			Selected(i < 0 ? Color.Transparent : Palette[i], preview);
		}
		protected override void OnResetSelected()
		{
			base.OnResetSelected();
			ResetSelection();
		}
		public static Color[] DefaultPalette
		{
			get
			{
				if (cpDefault == null)
				{
					cpDefault = new Color[48];
					// Fills six rows from lightness 6/7 down to 1/7, eight cells each. The first
					// cell of a row is grey (saturation 0); the others have hue (iCol-1)/7*360, so
					// iCol 3 gives about 102.9 degrees.
					for (int iRow = 5, ixCol = 0; iRow >= 0; iRow--)
					{
						for (int iCol = 0; iCol < 8; iCol++)
						{
							cpDefault[ixCol++] = (Color)new HSL(iCol == 0 ? 0.0 : ((iCol - 1) / 7.0) * 360.0, iCol == 0 ? 0.0 : 1, (iRow + 1) / 7.0);
						}
					}
				}
				return cpDefault;
			}
		}
		protected override void OnPaintElement(int i, Graphics g, Rectangle rc, Pen pen)
		{
			// Cells beyond the palette length are left unpainted.
			if (i < Palette.Length)
			{
				using (var brush = new SolidBrush(Palette[i]))
				{
					g.FillRectangle(brush, rc);
				}
			}
		}
		protected override bool CanSelect(int i)
		{
			// Cells past the palette, and transparent entries, cannot be selected.
			return i < Palette.Length && Palette[i] != Color.Transparent;
		}
	}
}
