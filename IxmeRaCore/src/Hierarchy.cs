using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Collections;

namespace IxmeRa.Core
{
	/// <summary>
	/// Stores dimensions in order. Dimension 0 varies fastest in the flat index, and each later
	/// dimension multiplies the total size.
	/// </summary>
	[DebuggerDisplay("Hierarchy {ToString()}")]
	public class Hierarchy : IEnumerable<Hierarchy.HierarchyDimension>, IEquatable<Hierarchy>
	{
		public interface IHierarchyEvents
		{
			void SizeChanged(Hierarchy h, HierarchySizeChangedEventArgs e);
		}
		
		// Mapping this hierarchy was created for
		public readonly Mapping Mapping;
		
		// List of dimensions in this set
		protected readonly List<HierarchyDimension> _dimensions = new List<HierarchyDimension>();
		
		// Fast access to set of dimensions
		protected readonly Dictionary<IDimension, int> _dimensionsByIndex = new Dictionary<IDimension, int>();
		
		// Count of the dimensions in this hierarchy
		protected int _count = 0;
		
		// Total indexed levels of this hierarchy
		private int _totalLevels = 1;
		
		// Converters to other hierarchies
		protected internal readonly Dictionary<Hierarchy, CursorIndex.Converter> _hierarchyConverters = new Dictionary<Hierarchy, CursorIndex.Converter>();
		
		// Event handlers
		public readonly IxmeRa.Stdlib.EventHandlers<IHierarchyEvents> Events = new EventHandlers<IHierarchyEvents>();
		
		/// <summary>
		/// Leaves Mapping null. Fixed relies on this constructor for its collection initialiser.
		/// </summary>
		public Hierarchy(){}
		
		internal Hierarchy(Mapping mappingTo)
		{
			this.Mapping = mappingTo;
		}
		
		public override string ToString() {
			return _dimensions.MakeList(d => d.Dimension.ToString(), "; ");
		}
		
		public string Names {
			get {
				return _dimensions.MakeList(d => d.Dimension.ToString(), ", ");
			}
		}
		
		// Builds a hierarchy of n levels where at l1...b each level is already know.
		// This is useful for histogram bins and X-Y graph sets.
		public static Hierarchy Fixed(int c)
		{
			// The collection initialiser syntax works because Hierarchy is IEnumerable and has an
			// Add method.
			return new Hierarchy{ new FixedIndexDimension(c) };
		}
		
		// Every hierarchy has a views of itself as zero or more cursors
		CursorsHierarchy _cursors = null;
		/// <summary>
		/// Built on first use only, then reused for every later call.
		/// </summary>
		public CursorsHierarchy Cursors
		{
			get {
				// These are lazy added to save creating loads of them that are never used (we use this in mappings)
				return _cursors ?? (_cursors = new CursorsHierarchy(this));
			}
		}

		/// <summary>
		/// Mixed-radix layout: LevelsBeneath is the product of the counts of earlier dimensions.
		/// With counts 3 and 4, dimension 0 gets LevelsBeneath 1 and TotalLevels 3, and dimension 1
		/// gets LevelsBeneath 3 and TotalLevels 12. An empty hierarchy has 1 level, and a
		/// zero-count dimension makes the total 0. The checked multiply throws OverflowException if
		/// the product exceeds int.
		/// </summary>
		internal void DetermineLevels()
		{
			// For each dimension, build the super-total of the levels beneath it
			_totalLevels = 1;
			for(var i=0; i<this._count; i++)
			{
				var current = _dimensions[i];
				
				// Is it an async action
				if(current.Dimension is IAsyncDimension)
				{
					var requiredHierarchy = ((IAsyncDimension)current.Dimension).HierarchyRequired;
					// An async dimension keeps IsAsync only if its required dimensions follow it
					// immediately, in the same order.
					current.IsAsync = true;
					
					// Check if we have those dimensions in this heirarchy in the correct order
					for(var hc=0; hc<requiredHierarchy.Count; hc++) if(i+1+hc>=this._count || requiredHierarchy[hc].Dimension != this._dimensions[i+1+hc].Dimension) {
						current.IsAsync = false;
						break;
					}
				}
				
				// Levels beneath
				current.LevelsBeneath = _totalLevels;
				// Read from the dimension's current Count, so this must run again whenever a
				// dimension changes size.
				current.Levels = current.Dimension.Count;
				
				// Update
				_totalLevels = checked(_totalLevels * current.Levels);
				
				// Set it to this
				current.TotalLevels = _totalLevels;
			}
		}
		
		// If we don't have a dimension by the number of categories in the measure then add it
		// Add a single dimension, if the dimension doesn't contain the full number of levels it adds another - you cannot have two dimensions in a hierarchy and use only one of them.
		public void Add(IDimension dim)
		{
			// Null and duplicate dimensions are ignored without error.
			if(dim != null && !Contains(dim))
			{
				var newLevels = new HierarchyDimension(dim);
				
				// Add to the hash table and the indexed level
				_dimensions.Add(newLevels);
				// The value stored is the dimension's position in _dimensions, which IndexOf
				// returns.
				_dimensionsByIndex.Add(dim, _dimensions.Count()-1);
				
				// Change the hash
				_calculatedHash = false;
				_count++;
				
				// Size changes in any member dimension are remapped here and forwarded to Events.
				dim.SizeChanged += DimensionSizeChanged;
				
				DetermineLevels();
			}
		}
		
		
		/// <summary>
		/// Order matters. For added levels, levels are recomputed before the changed cursors are
		/// built, so those cursors are in the new layout. For removed levels, the cursors are built
		/// first, so they are in the old layout.
		/// </summary>
		private void DimensionSizeChanged(object sender, DimensionSizeChangedEventArgs e)
		{
			var fromTotalLevels = TotalLevels;
			
			// Updated the levels for this dimension (regardless of whether we trigger any event here)
			if(e.ChangeType == DimensionChangeTypes.AddedLevels)
				DetermineLevels();
			
			var args = new HierarchySizeChangedEventArgs{ DimensionSizeChanged = e};
			
			// Calculate where the start-end index is going to end up
			var changed = new CursorMap(this) { CursorsFunctions.For(this.Cursors, Enumerators.Range(e.Start, e.End).Select(i => new Cursor(e.Dimension.Hierarchy, i))) };
			
			if(e.ChangeType == DimensionChangeTypes.RemovedLevels)
				DetermineLevels();
			
			// Now determine and mapping removed or added
			var ieChanged = changed.GetEnumerator();
			bool eChangedValid = ieChanged.MoveNext();
			// Sized from the new total, while the old-to-new map below uses the total before the
			// change.
			args.MapNewToOldIndex = new int[TotalLevels];
			args.MapOldToNewIndex = new int[fromTotalLevels];
			
			// Degenerate cases
			if(TotalLevels == 0)
			{
				// The hierarchy is now empty, so no old position survives.
				args.MapOldToNewIndex.SetAll(-1);
			}
			else if(fromTotalLevels == 0)
			{
				// There was nothing before, so no new position has a source.
				args.MapNewToOldIndex.SetAll(-1);
			}
			else
			{
				// Copy the overlaps between the new and current set
				int i = 0, c = 0, n=0;
				// n walks the larger layout, and each changed index takes -1 on the side lacking
				// it. Removing index 2 of 5 gives old-to-new [0,1,-1,2,3] and new-to-old
				// [0,1,3,4]. This requires the changed indices in ascending order.
				while(i < TotalLevels || c < fromTotalLevels)
				{
					// Is this index is going to get deleted
					if(eChangedValid && (int)ieChanged.Current.Index == n)
					{
						if(e.ChangeType == DimensionChangeTypes.AddedLevels)
							args.MapNewToOldIndex[i++] = -1;
						else if(e.ChangeType == DimensionChangeTypes.RemovedLevels)
							args.MapOldToNewIndex[c++] = -1;

						eChangedValid = ieChanged.MoveNext();
					}
					else
					{
						// Both exist here, and should be preserved
						args.MapOldToNewIndex[c] = i;
						args.MapNewToOldIndex[i] = c;
						i++;
						c++;
					}
					
					// Always increment this
					n++;
				}
			}
			
			// Notify any events that the size has altered.
			Events.Raise(delegate(IHierarchyEvents handler) { handler.SizeChanged(this, args); });
		}
		
		// Add a bunch of dimensions in order, no repeats
		public void Add(IEnumerable<IDimension> dims)
		{
			if(dims != null)
			{
				foreach(var d in dims)
				{
					Add(d);
				}
			}
		}
		public void Add(params IDimension[] dims) { Add((IEnumerable<IDimension>) dims); }

		public IEnumerable<IDimension> Dimensions
		{
			get {
				foreach(var d in _dimensions)
				{
					yield return d.Dimension;
				}
			}
		}
		
		public IEnumerator<HierarchyDimension> GetEnumerator() {
			foreach(var e in _dimensions)
			{
				yield return e;
			}
		}

		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
		public int Count { get { return _count; } }
		public HierarchyDimension this[int i] { get { return _dimensions[i]; } }
		
		public int IndexOf(IDimension dim) {
			int index; return _dimensionsByIndex.TryGetValue(dim, out index) ? index : -1;
		}
		public bool Contains(IDimension dim) { return _dimensionsByIndex.ContainsKey(dim); }
		
		public bool ContainsAll(Hierarchy h)
	    {
		    // Containment is answered by the cached converter between the two hierarchies.
		    return h == this || CursorIndex.Converter.Get(this, h).FromContainsAllTo;
	    }

		
		// The hierarchies are equal if they contain the same sames in the same order
        public bool Equals(Hierarchy h)
	    {
			// The hash check is a cheap reject. Dimensions are then compared by reference,
			// position by position.
			if(h == this) return true;
			if(h == null) return false;
			
			// If they are different dimensionalities they are different.
	    	if(h.ComparisonHash == this.ComparisonHash && this.Count == h.Count)
			{
				// If the dimensions are the same then this is the same
				for(var i = this.Count - 1; i >= 0; i--)
					if(this[i].Dimension != h[i].Dimension) return false;
				return true;
			}
			return false;
	    }
	    
	    // They are equal if they are the same hierarchies
	    public override bool Equals(object obj)
	    {
	    	return obj is Hierarchy && this.Equals((Hierarchy)obj);
	    }
	    
        // Hash over the dimensions in order
	    bool _calculatedHash = false; int _hashForComparison = 0;
	    /// <summary>
	    /// The hash depends on dimension order. Adding a dimension changes it, so don't Add to a
	    /// hierarchy while it is a dictionary key, such as in _hierarchyConverters.
	    /// </summary>
	    public override int GetHashCode() { return ComparisonHash; }
	    protected int ComparisonHash {
	    	get {
	    		if(!_calculatedHash) {
		    		_hashForComparison = 0;
					for(var i = _count-1; i >= 0; i--)
					{
						// For dimensions a, b this gives hash(b) * 317 + hash(a).
						_hashForComparison = (_hashForComparison * 317) + this[i].Dimension.GetHashCode();
					}
				}
				return _hashForComparison;
	    	}
	    }
	    
	    
	    // Total levels deep
	    public int TotalLevels { get { return _totalLevels; } }
		
	    /// <summary>
	    /// Clears the static caches of converters and cursor sets.
	    /// </summary>
	    public static void DropCached()
	    {
	    	CursorIndex.Converter.DropCached();
			CursorsFor.DropCached();
	    }
	    
	    [DebuggerDisplay("HierarchyDimension {Dimension.ToString()} {Levels} levels, {LevelsBeneath} levels beneath")]
	    public class HierarchyDimension
	    {
	    	/// <summary>
	    	/// Immutable dimension of the hierarchy
	    	/// </summary>
	    	public IDimension Dimension;
	    	
	    	public HierarchyDimension(IDimension dim) { this.Dimension = dim; }

	    	public bool IsAsync { get; internal set; }
	    	public int LevelsBeneath { get; protected internal set; }
	    	/// <summary>
	    	/// Product of this dimension's levels and those of all earlier dimensions.
	    	/// </summary>
	    	public int TotalLevels { get; protected internal set; }
	    	public int Levels { get; protected internal set; }
	    }
	}
}
