/*
 * Stores one value per cursor index of a hierarchy in a dense array allocated on first access. An
 * optional initialiser fills every slot on the first read and any slot created when the hierarchy
 * grows, and size-change events move existing values to their new indexes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Collections;

namespace IxmeRa.Core
{
	public class Values<T> : IValues<T>, Hierarchy.IHierarchyEvents
	{
	    public Values(Hierarchy hierarchy)
	    {
            Hierarchy = hierarchy;
            Hierarchy.Events.Add(this);
	    }
	    
	    public delegate T InitialiseValueHandler(Cursor c);
	    internal InitialiseValueHandler _initialiseValue = null;
	    public Values(Hierarchy hierarchy, InitialiseValueHandler vh) : this(hierarchy) { _initialiseValue = vh; }
	    
		public Values(Hierarchy hierarchy, IEnumerable<T> initialValues) : this(hierarchy)
		{
			int i=0;
			// Values fill indexes 0, 1, 2 and onward in sequence order.
			foreach(T t in initialValues) this[(CursorIndex)i++] = t;
		}
		
		public Values(Hierarchy hierarchy, IEnumerable<T> initialValues, IEnumerable<Cursor> cursors, T defaultValue = default(T)) : this (hierarchy)
		{
			// Conversion between hierarchies
			CursorIndex.Converter converter = null;
			
			// Every slot starts at the default, so cursors left unpaired keep it.
			for(int i = 0; i < Hierarchy.TotalLevels; i++)
				this[(CursorIndex)i] = defaultValue;
			
			if(initialValues != null)
			{
				var ie = initialValues.GetEnumerator();
				foreach(Cursor c in cursors)
				{
					// Stops when the values run out; values beyond the last cursor are ignored.
					if(!ie.MoveNext()) return;
					this[c.ConvertIndexTo(hierarchy, ref converter, true)] = ie.Current;
				}
			}
		}
		
		internal T[] t = null;
		
		void Hierarchy.IHierarchyEvents.SizeChanged(Hierarchy sender, HierarchySizeChangedEventArgs e)
		{
			if(t == null) return;
			var values = new T[Hierarchy.TotalLevels];
			
			for(int i=0, ic=Hierarchy.TotalLevels; i<ic; i++)
			{
				if(e.MapNewToOldIndex[i] == -1)
				{
					// Slots with no old counterpart get the initialiser's value, or default(T)
					// without one.
					if(_initialiseValue != null)
					{	
						values[i] = _initialiseValue(new Cursor(Hierarchy, i));
					}
				}
				else
				{
					values[i] = t[e.MapNewToOldIndex[i]];
				}
			}
			
			t = values;
		}

		public void Reset() {
			t = null;
		}

		public override T this[CursorIndex i]
		{
			get {
				if(t == null)
				{
					t = new T[Hierarchy.TotalLevels];
					// Only a read runs the initialiser; a write before any read leaves the other
					// slots at default(T).
					if(_initialiseValue != null)
					{
						foreach(Cursor c in Hierarchy.Cursors)
						{
							t[(int)c.Index] = _initialiseValue(c);
						}
					}
				}
				return t[i.Index];
			}
			set { if(t == null) t = new T[Hierarchy.TotalLevels]; t[(int)i] = value; }
		}
		
		public override void Remove(RemoveIndexMap removeMap)
		{
			t = t.Without(removeMap);
		}
	}
}
