/*
 * Computes a value per cursor index on demand from the supplied delegate and keeps each result,
 * with a bit per index recording which slots already hold one. It listens for hierarchy size
 * changes so kept results follow their cursors, and Reset clears everything so every index is
 * recomputed on its next read.
 */
using System.Collections;
using IxmeRa.Stdlib;

namespace IxmeRa.Core
{
	public class CachedValues<T> : IValues<T>, Hierarchy.IHierarchyEvents
	{
	    public CachedValues(Hierarchy hierarchy, GetValueHandler getValue)
	    {
            Hierarchy = hierarchy;
            Hierarchy.Events.Add(this);
	    	_getValue = getValue;
	    }

	    public delegate T GetValueHandler(Cursor c);
	    GetValueHandler _getValue = null;
	    
		internal T[] t = null; internal BitArray ba = null;

		void Hierarchy.IHierarchyEvents.SizeChanged(Hierarchy sender, HierarchySizeChangedEventArgs e)
		{
			if(t != null)
			{
				var values = new T[Hierarchy.TotalLevels];
				var cached = new BitArray(Hierarchy.TotalLevels);
				
				for(int i=0, ic=Hierarchy.TotalLevels; i<ic; i++)
				{
					// Slots with no old counterpart stay unmarked, so they are recomputed when
					// next read.
					if(e.MapNewToOldIndex[i] != -1)
					{
						cached[i] = ba[e.MapNewToOldIndex[i]];
						values[i] = t[e.MapNewToOldIndex[i]];
					}
				}
				
				t = values;
				ba = cached;
			}
		}

		public void Reset() {
			t = null;
			ba = null;
		}

		public override T this[CursorIndex i]
		{
			get {
				// A miss goes through the setter, which allocates both arrays at TotalLevels on
				// first use.
				if(ba == null || !ba[(int)i]) this[i] = _getValue(new Cursor(this.Hierarchy, i));
				return this.t[(int)i];
			}
			set {
				if(t == null) {
					this.t = new T[Hierarchy.TotalLevels];
					this.ba = new BitArray(Hierarchy.TotalLevels);
				}
				this.t[(int)i] = value;
				this.ba[(int)i] = true;
			}
		}
	}
}
