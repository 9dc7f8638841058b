/*
 * Places cells in a logical coordinate space and maps them onto a pixel rectangle. Add stamps a
 * cell's logical bounds and stores it; LogicalSize takes the extent of visible cells from the
 * origin; Layout scales every cell by that extent into the target, flipping the vertical axis.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Collections;
using IxmeRa.Stdlib.Geomerty;

namespace IxmeRa.Stdlib
{
    /// <summary>
    /// Positions cells with explicit x/y/width/height 'coordinates'.
    /// A cell is anything that inherits from ISupportLogicalLayout
    /// </summary>
    public class RectangularLayout<T> : IEnumerable<T>
        where T : ISupportLogicalLayout
    {
        /// <summary>
        /// LogicalBounds is read from the cell on each access, not copied.
        /// </summary>
        public struct AbsoluteCell
        {
            public T Object;
            public RectangleF LogicalBounds { get { return Object.LogicalBounds; } }
            public RectangleF Bounds;
        }

        #region	Variables

        readonly List<T> alCells = new List<T>();
        #endregion

        #region	Writing
        /// <summary>
        /// Overwrites the cell's existing bounds; duplicates are not checked.
        /// </summary>
        public T Add(RectangleF rc, T c)
        {
            c.LogicalBounds = rc;
            alCells.Add(c);
            return c;
        }
        #endregion

        #region	Testing
        public SizeF    LogicalSize
		{
			get
			{
                // Starting at zero keeps the origin inside the extent.
                SizeF sz = new SizeF();
                foreach(var c in alCells)
                {
                    if(c.IsVisible)
                    {
                        sz.Width = Math.Max(sz.Width, c.LogicalBounds.Right);
                        sz.Height = Math.Max(sz.Height, c.LogicalBounds.Bottom);
                    }
                }
	
				
                return sz;
			}
		}
        #endregion

        #region	Absolute layout
        public IEnumerable<AbsoluteCell> Layout(RectangleF rcBounds)
        {
            var sz = LogicalSize;
            // With no visible cell the size is zero, making these factors infinite or NaN.
            double dbPixelsPerXUnit = rcBounds.Width / sz.Width;
            double dbPixelsPerYUnit = rcBounds.Height / sz.Height;
            // Hidden cells are yielded too, though only visible ones set the scale.
            foreach(var c in alCells)
            {
                // Logical y grows upward: logical size 4x2 in a 100x50 rectangle gives 25 px per
                // unit, so cell (1,0,2,1) maps to X=25, Y=50-25=25, 50 by 25.
                RectangleF rcCell = new RectangleF((float)(rcBounds.X+ c.LogicalBounds.Left*dbPixelsPerXUnit),
                                        (float)(rcBounds.Y + rcBounds.Height - c.LogicalBounds.Bottom* dbPixelsPerYUnit),
                                        (float)(c.LogicalBounds.Width * dbPixelsPerXUnit),
                                        (float)(c.LogicalBounds.Height * dbPixelsPerYUnit));
                yield return new AbsoluteCell { Object=c, Bounds=rcCell };
            }
        }
        #endregion
        #region IEnumerable<T> Members

        public IEnumerator<T> GetEnumerator()
        {
            foreach(var c in alCells)
                yield return c;
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion
    }
}
