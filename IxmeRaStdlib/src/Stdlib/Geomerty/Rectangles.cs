/*
 * Two layout helpers. Rectangles collects rectangles and fuses any that overlap or share an edge
 * into their bounding box, so the list stays a set of disjoint regions. Every stored rectangle is
 * enlarged by one in width and height on entry, and Remove enlarges its argument the same way.
 * RectangularLayout holds cells placed in a logical coordinate space. Layout lazily maps each cell
 * into a target rectangle, scaling both axes and flipping Y so that logical Y grows upward.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Collections;
using IxmeRa.Stdlib.GDI;
using IxmeRa.Stdlib.Maths;

namespace IxmeRa.Stdlib.Geomerty
{
	/// <summary>
	/// Combine adjacent rectangles.
	/// </summary>
	public class Rectangles : IEnumerable<Rectangle>
	{
		/// <summary>
		/// Merged rectangles, each already enlarged by one.
		/// </summary>
		List<Rectangle> alrc = new List<Rectangle>(64);

		public int Count { get {return alrc.Count;} }

		public void Clear()
		{
			alrc.Clear();
		}

		public void Add( Rectangle rc )
		{
			// The growth bridges one-pixel gaps: (0,0,10,10) gets Right 11 and so touches a
			// rectangle that starts at x = 11, and the two merge.
			rc.Width++;
			rc.Height++;

			// Passing -1 tells Merge that rc is not yet in the list. A true result means rc was
			// absorbed into an existing entry.
			if (!Merge(rc,-1))
				alrc.Add(rc);
		}

		public void Remove( Rectangle rc )
		{
			rc.Width++;
			// Matches the enlargement applied by Add, so only stored entries lying wholly inside
			// the grown rectangle are dropped.
			rc.Height++;
			for ( int i = 0 ; i < alrc.Count ; i ++)
			{
				if ( rc.Contains( alrc[i] ))
				{
					// Decrementing i revisits the slot that the next element shifts into.
					alrc.RemoveAt(i--);
				}
			}
		}

		/// <summary>
		/// Edges must overlap along a positive length, so rectangles touching only at a corner stay
		/// separate. Only the first partner found is merged before returning true.
		/// </summary>
		bool Merge(Rectangle rc, int iLocationInList)
		{
			for (int i = 0 ; i < alrc.Count ; i ++)
			{
				if ( i != iLocationInList)
				{
					if ( rc.IntersectsWith(alrc[i])
						|| ((rc.Left == alrc[i].Right || rc.Right == alrc[i].Left) && rc.Top < alrc[i].Bottom && rc.Bottom > alrc[i].Top)
						|| ((rc.Top == alrc[i].Bottom || rc.Bottom == alrc[i].Top) && rc.Left < alrc[i].Right && rc.Right > alrc[i].Left) )
					{
						// joining rectangles.. as they seem to be overlapping or perfectly adjacent
						Point ptTopLeft = new Point(Math.Min(alrc[i].Left,rc.Left),Math.Min(alrc[i].Top,rc.Top));
						Point ptBottomRight = new Point(Math.Max(alrc[i].Right,rc.Right),Math.Max(alrc[i].Bottom,rc.Bottom));

						alrc[i] = new Rectangle(ptTopLeft, (Size)(ptBottomRight - (Size)ptTopLeft));
						if (iLocationInList >= 0)
						{
							alrc.RemoveAt(iLocationInList);
							// Removing an earlier slot shifts the merged box one place down, so i
							// is corrected to keep pointing at it.
							if ( i > iLocationInList ) i--;
						}

						// on new joined information, may overlap existing discoveries
						Merge(alrc[i],i);
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Width and height are maximised independently, so 10x2 and 3x8 give 10x8. The sizes
		/// include the growth, and an empty list gives 0x0.
		/// </summary>
		public Size SizeOfLargest()
		{
			Size sz = new Size();
			foreach (Rectangle rc in alrc)
			{
				// this is not necessarily the largest enclosing rectangle
				if ( rc.Width > sz.Width ) sz.Width = rc.Width;
				if ( rc.Height > sz.Height) sz.Height = rc.Height;
			}
			return sz;
		}

		public Rectangle UnionOfAll
		{
			get
			{
				// Folds Paint.Union across the list starting from the first entry. An empty list
				// yields Rectangle.Empty.
				if (alrc.Count > 0)
				{
					Rectangle rc = alrc[0];
					for (int i = 1; i < alrc.Count ; i++)
						rc = Paint.Union(rc, alrc[i]);
					return rc;
				}
				return Rectangle.Empty;
			}
		}

		#region IEnumerable<Rectangle> Members

		IEnumerator<Rectangle> IEnumerable<Rectangle>.GetEnumerator()
		{
			return (IEnumerator<Rectangle>)alrc.GetEnumerator();
		}

		#endregion

		#region IEnumerable Members

		IEnumerator IEnumerable.GetEnumerator()
		{
			return (IEnumerator)alrc.GetEnumerator();
		}

		#endregion
	}

	public class RectangularLayout<T> : IEnumerable<T> where T : ISupportLogicalLayout
	{
		readonly List<T> alCells = new List<T>();

		/// <summary>
		/// Overwrites the cell's LogicalBounds with rc and returns the cell for chaining.
		/// </summary>
		public T Add(RectangleF rc, T c)
		{
			c.LogicalBounds = rc;
			alCells.Add(c);
			return c;
		}

		/// <summary>
		/// Spans from the origin to the furthest right and bottom edges of visible cells only.
		/// Invisible cells are ignored.
		/// </summary>
		public SizeF LogicalSize
		{
			get
			{
				var sz = new SizeF();
				foreach (T cell in alCells)
				{
					if (cell.IsVisible)
					{
						sz.Width = Math.Max(sz.Width, cell.LogicalBounds.Right);
						sz.Height = Math.Max(sz.Height, cell.LogicalBounds.Bottom);
					}
				}
				return sz;
			}
		}

		/// <summary>
		/// Logical size 4x2 into (0,0,200,100) gives factors 50 and 50, and cell (1,0,1,1) maps to
		/// (50,50,50,50). Invisible cells are yielded too. With no visible cells the factors divide
		/// by zero.
		/// </summary>
		public IEnumerable<AbsoluteCell> Layout(RectangleF rcBounds)
		{
			var szOfLayout = LogicalSize;

			double widthOfStandard = rcBounds.Width/szOfLayout.Width;
			double heightOfStandard = rcBounds.Height/szOfLayout.Height;

			foreach (T cell in alCells)
			{
				yield return new AbsoluteCell(){
				Object = cell,
				Bounds = new RectangleF(
					(float)(rcBounds.X + cell.LogicalBounds.Left*widthOfStandard), 
					(float)((rcBounds.Y + rcBounds.Height) - cell.LogicalBounds.Bottom*heightOfStandard),

					(float)(cell.LogicalBounds.Width*widthOfStandard), 
					(float)(cell.LogicalBounds.Height*heightOfStandard)
				)};
			}
		}

		#region Nested type: AbsoluteCell

		public struct AbsoluteCell
		{
			public T Object;
			public RectangleF Bounds;
			/// <summary>
			/// Reads through to the wrapped cell, so it reflects later changes to it.
			/// </summary>
			public RectangleF LogicalBounds{ get {return Object.LogicalBounds;} }
		}

		#endregion

		#region IEnumerable<T> Members

		public IEnumerator<T> GetEnumerator()
		{
			foreach (var t in alCells)
				yield return t;
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		#endregion
	}
}
