/*
 * Keeps a list of rectangles in which any that overlap or touch are combined into their bounding
 * box. Add widens each input by one, then Merge grows the first stored entry it meets and repeats
 * from that entry until nothing more touches. Remove, the size query, the union and the
 * enumerators all work on the stored, widened rectangles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Collections;
using IxmeRa.Stdlib.GDI;

namespace IxmeRa.Stdlib
{
    /// <summary>
    /// Efficient class for calculating unions and the like
    /// </summary>
    public class Rectangles : IEnumerable<Rectangle>
    {
        public int Count { get { return alrc.Count; } }
        public void Clear()
        {
            alrc.Clear();
        }

        public void Add(Rectangle rc)
        {
            // The extra unit makes rectangles one pixel apart touch: (0,0,10,10) and (11,0,5,5)
            // are stored with right 11 and left 11, and merge to (0,0,17,11).
            rc.Width++;
            rc.Height++;
            if(!Merge(rc, -1))
                alrc.Add(rc);
        }
        public void Remove(Rectangle rc)
        {
            // Widened like Add so its bounds match stored entries; only entries wholly inside are
            // removed, and a-- re-checks the shifted index.
            rc.Width++;
            rc.Height++;
            for(int a=0; a<alrc.Count; a++)
                if(rc.Contains(alrc[a]))
                    alrc.RemoveAt(a--);

        }
        bool Merge(Rectangle rc, int iLocationInList)
        {
            for(int a=0; a<alrc.Count; a++)
            {
                // Shared edges count only when the other axis overlaps by positive length, so
                // corner contact alone never merges.
                if(a != iLocationInList && (rc.IntersectsWith(alrc[a]) || (rc.Left==alrc[a].Right || rc.Right==alrc[a].Left) && rc.Top<alrc[a].Bottom && rc.Bottom>alrc[a].Top || 
					(rc.Top==alrc[a].Bottom || rc.Bottom==alrc[a].Top) && rc.Left<alrc[a].Right && rc.Right>alrc[a].Left))
			    {
                    Point ptMinimum = new Point(Math.Min(alrc[a].Left, rc.Left), Math.Min(alrc[a].Top, rc.Top));
                    Point ptMaximum = new Point(Math.Max(alrc[a].Right, rc.Right), Math.Max(alrc[a].Bottom, rc.Bottom));
                    // The bounding box can cover area that was in neither rectangle.
                    alrc[a] = new Rectangle(ptMinimum, (Size)ptMaximum-(Size)ptMinimum);
                    // In a recursive call the entry at iLocationInList is now inside alrc[a], so
                    // it is dropped and a is shifted to stay on the grown entry.
                    if(iLocationInList>=0)
                    {
                        alrc.RemoveAt(iLocationInList);
                        if(a > iLocationInList)
                            a--;
                    }
                    // The grown entry may now touch others; each nested merge removes one entry,
                    // so this ends.
                    Merge(alrc[a], a);
                    return true;
                }
            }
            return false;
        }
        public Size SizeOfLargest()
        {
            Size size = new Size();
            foreach(Rectangle rc in alrc)
            {
                if(rc.Width > size.Width)
                    size.Width = rc.Width;
                if(rc.Height > size.Height)
                    size.Height = rc.Height;
            }
            return size;
        }

        public Rectangle UnionOfAll
        {
            get
            {
		        // An empty set gives Rectangle.Empty.
		        if(alrc.Count>0)
		        {
			        Rectangle rcUnion = alrc[0];

			        for(int a=1; a<alrc.Count; a++)
				        rcUnion = Paint.Union(rcUnion, alrc[a]);

			        return rcUnion;
		        }
		        return Rectangle.Empty;
            }
        }

        List<Rectangle> alrc = new List<Rectangle>(64);
        #region IEnumerable<Rectangle> Members

        IEnumerator<Rectangle> IEnumerable<Rectangle>.GetEnumerator()
        {
            return alrc.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return alrc.GetEnumerator();
        }

        #endregion
    }
}
