/*
 * Keeps a spreadsheet range's position and size in a Rectangle, with X as the first column, Y as
 * the first row, Width as the column count and Height as the row count. Equality, intersection and
 * containment all come from Rectangle, and AddressA1 turns the stored values into an A1-style
 * address.
 */
using System.Drawing;

namespace IxmeRa.Excel
{
	public struct FixedRange
	{
		private Rectangle rc;

		public FixedRange( Range rg )
		{
			rc= new Rectangle( rg.Column, rg.Row, rg.ColumnCount, rg.RowCount );
		}
		
		private FixedRange( Rectangle _rc )
		{
			rc = _rc;
		}
		
		public static bool operator == (FixedRange fr1, FixedRange fr2)
		{
			return fr1.rc== fr2.rc;
		}	
		
		public static bool operator != (FixedRange fr1, FixedRange fr2)
		{
			return fr1.rc!= fr2.rc;
		}
		
		/// <summary>
		/// When the two ranges do not overlap, Rectangle.Intersect returns an empty rectangle, so
		/// IsEmpty is true on the result.
		/// </summary>
		public FixedRange Intersect( FixedRange fr2 )
		{
			return new FixedRange( Rectangle.Intersect( rc, fr2.rc ) );
		}
		
		public bool Contains( FixedRange fr )
		{
			return rc.Contains( fr.rc );
		}
		
		private string ColumnName( int c )
		{
			// Example: c = 28 gives ones = 1 and tens = 1, so the result is "AB"; c = 3 gives tens
			// = 0, so the result is "C".
			int ones = ( ( c - 1 ) % 26 );
			int tens = ( ( c - 1 ) / 26 );
			
			if ( tens == 0 )
				return new string( new char[ 1 ] { ( char )( ones + 65 ) } );
			else
				return new string( new char[ 2 ] { ( char )( tens + 64 ), ( char )( ones + 65 ) } );
		}
		
		public string AddressA1
		{
			get 
			{ 
				// A single cell at column 2, row 3 gives "B3", while a 3-by-3 range starting there
				// gives "B3:D5".
				return string.Format( ( Rows > 1 || Columns > 1 )
				                      	? "{0}{1}:{2}{3}"
				                      	: "{0}{1}",
				                      ColumnName( Column ),
				                      Row,
				                      ColumnName( Column + Columns - 1 ),
				                      Row + Rows - 1 ); 
			}
		}
		
		public bool IsEmpty { get { return Rows == 0 || Columns == 0; } }
		
		public int Column { get { return rc.X; } }
		public int Columns { get { return rc.Width; } }
		public int Row { get { return rc.Y; } }
		public int Rows { get { return rc.Height; } }
		public Point Location { get { return rc.Location; } }
		public Size Size { get { return rc.Size; } }
	}
}
