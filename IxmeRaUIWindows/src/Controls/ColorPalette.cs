/*
 * Two-dimensional colour grid, indexed by column and then row, that can also be read by a flat
 * index and searched.
 */
using System.Drawing;

namespace IxmeRa.UI.Windows.Controls
{
	public class ColorPalette
	{
		Color[ , ] cols;
		public ColorPalette(Color[ , ] _cols)
		{
			// Keeps the given array itself, so later changes through either reference are shared.
			cols = _cols;
		}
		public ColorPalette(int c, int r)
		{
			 cols = new Color[c ,r];
		}
		public Color this[int c, int r]
		{
			get
			{
				return cols[c, r];
			}
			set
			{
				cols[c, r] = value;
			}
		}
		public Color this[int i]
		{
			get
			{
				// The flat index runs across columns first; with 8 columns, index 10 is column 2,
				// row 1.
				return cols[i % Columns,i / Columns];
			}
		}
		public int Count
		{
			get
			{
				return Rows*Columns;
			}
		}
		public int Columns
		{
			get
			{
				return cols.GetLength(0);
			}
		}
		public int Rows
		{
			get
			{
				return cols.GetLength(1);
			}
		}
		/// <summary>
		/// Searches column by column and returns the first match. When the colour is absent, both
		/// outputs are -1.
		/// </summary>
		public bool Find(Color col, out int cFound, out int rFound)
		{
			for (int c = 0; c < Columns; c++)
			{
				for (int r = 0; r < Rows; r++)
				{
					if (cols[c, r] == col)
					{
						cFound = c;
						rFound = r;
						return true;
					}
				}
			}
			cFound = rFound = -1;
			return false;
		}
	}
}
