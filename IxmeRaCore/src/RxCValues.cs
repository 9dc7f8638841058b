/*
 * Views a two-dimension value set as a grid, with the first hierarchy dimension as columns and the
 * second as rows.
 */
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Testing;

namespace IxmeRa.Core
{
	public class RxCValues<T> : Values<T>
	{
		public RxCValues(Hierarchy hierarchy) : base(hierarchy) { Verify.Assert(hierarchy.Count == 2); }
		
	    public RxCValues(Hierarchy hierarchy, InitialiseValueHandler vh): this(hierarchy) { _initialiseValue = vh; }

		public IDimension Column { get { return Hierarchy[0].Dimension; } }
		public IDimension Row { get { return Hierarchy[1].Dimension; } }
		public int Rows { get { return Row.Count; } }
		public int Columns { get { return Column.Count; } }
		
		public T this[int c, int r] {
			// Columns vary fastest: with 3 columns, cell c=1, r=2 sits at flat index 2*3+1 = 7.
			get { return base[(CursorIndex)((r * Columns) + c)]; }
			set { base[(CursorIndex)((r * Columns) + c)] = value; }
		}
	}
}
