/*
 * Index dimensions have levels that are their own positions: FixedIndexDimension stores only a
 * count, and the level for i is i itself. Resize changes the count and raises SizeChanged with the
 * range of positions that changed. IndexesOf and the explicit ToDimension throw
 * NotSupportedException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Testing;

namespace IxmeRa.Core
{
    [DebuggerDisplay("IndexDimension {ToString()}")]
    public abstract class IndexDimension : IDimension
    {
        public string Tag;
        private Hierarchy _hier;

        public abstract int Count { get; }

        public abstract object   GetLevel(int i);
        public abstract event    EventHandler<DimensionSizeChangedEventArgs> SizeChanged;
        public override   string ToString()
        {
            return Tag ?? base.ToString();
        }
        
        public Hierarchy Hierarchy
        {
            // Created on first read and reused afterward, wrapping this dimension alone.
            get { return _hier ?? (_hier = new Hierarchy { this }); }
        }

        public IEnumerable<int> IndexesOf(IEnumerable values)
        {
            throw new NotSupportedException();
        }

        IDimension IDimension.ToDimension(params int[] i)
        {
            throw new NotSupportedException();
        }
    }

    public class FixedIndexDimension : IndexDimension
    {
        protected int _count;

        public FixedIndexDimension(int count)
        {
            _count = count;
        }

        public override int Count
        {
            get { return _count; }
        }

        /// <summary>
        /// A new size equal to the old one raises nothing. Resizing 5 to 8 raises Expand with Start
        /// 5, End 8; resizing 8 to 3 raises Truncate with Start 3, End 8. _count is set first, so
        /// handlers see the new Count.
        /// </summary>
        public void Resize(int value)
        {
            if (_count != value)
            {
                var prevCount = _count;
                _count = value;

                if (SizeChanged != null)
                    SizeChanged(this, new DimensionSizeChangedEventArgs
                        {
                            ChangeType = value > prevCount ? DimensionChangeTypes.Expand : DimensionChangeTypes.Truncate,
                            Dimension = this,
                            Start = Math.Min(value, prevCount),
                            End = Math.Max(value, prevCount),
                        });
            }
        }

        /// <summary>
        /// Returns i boxed without checking it against Count.
        /// </summary>
        public override object GetLevel(int i)
        {
            return i;
        }

        public override event EventHandler<DimensionSizeChangedEventArgs> SizeChanged;
    }
}
