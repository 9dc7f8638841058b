using System;
using System.Collections;
using System.Collections.Generic;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Testing;

namespace IxmeRa.Core
{
	public abstract partial class IValues<T>: IValues, IEnumerable<T>
	{
		private EventHandlers<IValuesEvents> _events
				= new EventHandlers<IValuesEvents>();

		private Quantity _quantity = Quantity.Unspecified;
		private IComparer<T> _order;
		private MeasurementScale _scale;

		public override string ToString()
		{
			return Quantity.FullName;
		}

		/// <summary>
		/// The hierarchical indexing scheme on which this IValues
		/// can be indexed.
		/// </summary>
		public Hierarchy Hierarchy { get; protected set; }

		/// <summary>
		/// Allows modules to register callbacks from
		/// this object to be called.
		/// </summary>
		public EventHandlers<IValuesEvents> Events
		{
			get { return _events; }
		}

		/// <summary>
		/// Generates a dimension based on the current values and cursor.
		/// </summary>
		/// <param name="cursors">Use the slice of the array implied by
		/// these cursors to compile the dimension/</param>
		/// <param name="into">If specified, the dimension to compile into.</param>
		/// <param name="sort">If true (default), sorts the dimension.</param>
		/// <param name="tag">If into given, tag to set on returned dimension,
		/// if no into given,tag to set on the tag given to the
		/// constructor of the returned dimension.</param>
		/// <returns>The resulting dimension. If no into given, a new one
		/// is generated.</returns>
		public Dimension<T> Dimension(ICursors cursors, Dimension<T> into,
				bool sort = true, string tag = null)
		{
			// A new dimension takes this collection's Order as its comparer, so the sort below
			// follows the same ordering; tag is applied only in this case.
			if (into == null)
				into = new Dimension<T>(_order) { Tag = tag };

			// Values are de-duplicated before missing ones are filtered, so the dimension holds
			// each distinct non-missing value once and is empty when every value in the slice is
			// missing.
			into.Add(
					this.Iterate(cursors)
					.Unique()
					// Drop missing values from the dimension.
					.Where(v => !Observation.Missing<T>.IsMissingHandler(v)));

			if (sort)
				into.Sort();

			return into;
		}
		
		public Dimension ToDimension(ICursors cursors, Dimension into,
				bool sort = true, string tag = null)
		{
			// Throws InvalidCastException when into is not a Dimension<T> for this element type; a
			// null into passes the cast and builds a new dimension.
			return Dimension(cursors, (Dimension<T>) into, sort, tag);
		}

		/// <summary>
		/// Specifies a quantity of the over which the values
		/// range quantitatively.
		/// </summary>
		public Quantity Quantity
		{
			get { return _quantity; }
			// Null is rejected, so ToString can always read Quantity.FullName.
			set { Verify.Argument(value != null);  _quantity = value; }
		}

		/// <summary>
		/// Specifies the scale, on which the values of quantities
		/// are considered to lie.
		/// </summary>
		public MeasurementScale Scale
		{
			get { return _scale; }
			set
			{
				// The event fires only on an actual change, so assigning the current scale again
				// notifies no handler.
				if (_scale != value)
				{
					_scale = value;
					Events.Raise(r => r.OnScaleChanged(this));
				}
			}
		}

		/// <summary>
		/// Value type of the underlying array.
		/// </summary>
		public Type Type
		{
			get { return typeof(T); }
		}

		public Codings Codings { get; set; }

		/// <summary>
		/// Abstract indexer to implement by derived classes.
		/// </summary>
		public abstract T this[CursorIndex i] { get; set; }

		object IValues.this[CursorIndex i]
		{
			get { return this[i]; }
			// Throws InvalidCastException when the boxed value is not a T.
			set { this[i] = (T) value; }
		}

		object IValues.this[Cursor i]
		{
			get { return this[i]; }
			set { this[i] = (T) value; }
		}

		public IComparer<T> Order
		{
			get { return _order; }
			set
			{
				// The comparer must also implement non-generic IComparer, because IValues.Order
				// hands it out through that interface.
				Verify.Assert(value is IComparer);
				_order = value;
			}
		}

		IComparer IValues.Order
		{
			get { return (IComparer)_order; }
		}

		/// <summary>
		/// Copy one index in the collection to another.
		/// </summary>
		public void Copy(int from, int to)
		{
			this[to] = this[from];
		}

		/// <summary>
		/// Removes indices from the collection.
		/// </summary>
		public virtual void Remove(RemoveIndexMap removeMap)
		{
			// Derived collections must override this to support removal.
			throw new NotSupportedException();
		}

		public void Set(CursorIndex ci, IDimension dimension, int i)
		{
			// The dimension must be a Dimension<T>; index i selects its value.
			this[ci] = ((Dimension<T>)dimension)[i];
		}

		public bool IsMissing(Cursor ci)
		{
			return Observation.Missing<T>.IsMissingHandler(this[ci]);
		}

		#region Enumerable pattern

		/// <summary>
		/// Indexes the collection by cursor.
		/// </summary>
		public T this[Cursor c]
		{
			// A cursor is first converted to an index in this collection's own hierarchy, so
			// cursors built on another hierarchy can still address it.
			get { return this[c.ConvertIndexTo(Hierarchy)]; }
			set { this[c.ConvertIndexTo(Hierarchy)] = value; }
		}

		/// <summary>
		/// Gets an enumeration of all the values in this
		/// collection.
		/// </summary>
		public IEnumerator<T> GetEnumerator()
		{
			// Enumeration runs over flat indices 0 to TotalLevels-1 of the hierarchy, read when
			// enumeration starts.
			var c = this.Hierarchy.TotalLevels;

			for (var i = 0; i < c; i++)
				yield return this[i];
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		#endregion

		public IEnumerable CreateIterator(ICursors cursors)
		{
			return new Iterator<T>(this, cursors);
		}
	}
}
