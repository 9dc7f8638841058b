/*
 * Keeps a set of cursor indexes into one Hierarchy as a selection of cases, and raises Changed
 * whenever an add, remove or clear actually alters that set. The instance registers itself for the
 * hierarchy's events. When the hierarchy is resized, the stored indexes are moved to their new
 * positions and entries with no new position are dropped. Cursors from another hierarchy go
 * through a CursorIndex.Converter before lookup. The RemapTo methods copy membership into another
 * Cases over a cursor range, and persistence stores the set as the int array exposed by AsIndexes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using IxmeRa.Stdlib;
using System.Diagnostics;
using IxmeRa.Stdlib.Testing;
using IxmeRa.Stdlib.Persistence;
using IxmeRa.Stdlib.Collections;

namespace IxmeRa.Core {
	[PersistAsValue("AsIndexes")]
	[DebuggerDisplay("Cases: {ToString()}")]
	public class Cases : ICases, IEnumerable<Cursor>, Hierarchy.IHierarchyEvents {

		/// <summary>
		/// Indexes are relative to Hierarchy; adding an index that is already present changes
		/// nothing.
		/// </summary>
		HashSet<CursorIndex> _cursorIndexes = new HashSet<CursorIndex>();
		/// <summary>
		/// Reused by Contains across calls; Converter.Get receives it by ref so that it can hand
		/// back the existing converter.
		/// </summary>
		CursorIndex.Converter _cachedConverter;

		public Cases(Hierarchy h) {
			Verify.Assert(h != null);
			this.Hierarchy = h;
			// Registering here lets the hierarchy deliver SizeChanged through IHierarchyEvents.
			h.Events.Add(this);
		}

		public Cases(Hierarchy h, EventHandler eh)
			: this(h) {
			Changed += eh;
		}

		#region Events

		public event EventHandler Changed;
		protected void OnChanged(EventArgs e) {
			if (Changed != null) {
				Changed(this, e);
			}
		}

		public Hierarchy Hierarchy { get; internal set; }

		/// <summary>
		/// MapOldToNewIndex maps each old index to its new one, or to -1 when the case is gone; an
		/// old 5 mapped to 3 is stored as 3. No Changed event is raised here.
		/// </summary>
		void Hierarchy.IHierarchyEvents.SizeChanged(Hierarchy sender, HierarchySizeChangedEventArgs e) {
			HashSet<CursorIndex> hsNew = new HashSet<CursorIndex>();
			foreach (CursorIndex ci in _cursorIndexes) {
				if (e.MapOldToNewIndex[ci.Index] != -1) {
					hsNew.Add(e.MapOldToNewIndex[ci.Index]);
                }
			}
			_cursorIndexes = hsNew;
		}

		public void RemoveCases(RemoveIndexMap removemap) {
			HashSet<CursorIndex> hsNew = new HashSet<CursorIndex>();
			foreach (CursorIndex ci in _cursorIndexes) {
				// The map value is how far an index shifts down, and int.MaxValue marks a removed
				// case; index 7 with value 2 becomes 5.
				if (removemap[ci.Index] != int.MaxValue) {
					hsNew.Add(ci.Index - removemap[ci.Index]);
				}
			}
			_cursorIndexes = hsNew;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the number of cases
		/// </summary>
		public int Count {
			get { return _cursorIndexes.Count; }
		}

		public string Name { get; set; }

		#endregion

		#region Methods

		public override string ToString() {
			return StringHelpers.MakeList(_cursorIndexes, ci => new Cursor(Hierarchy, ci).ToString(), "; ");
		}

		public void Add(IEnumerable<Cursor> alcc) {
			if (alcc != null) {
				// Passed by ref so that the converter built for the first cursor is reused for the
				// rest of this call.
				CursorIndex.Converter convCached = null;
				foreach (Cursor cc in alcc) {
					Add(cc.Convert(Hierarchy, ref convCached));
				}
			}
		}

		public void Add(params Cursor[] alcc) {
			Add((IEnumerable<Cursor>)alcc);
		}

		public bool Add(Cursor cc) {
			return Add(cc.Index);
		}

		/// <summary>
		/// Returns false and raises no event when the index is already present.
		/// </summary>
		public bool Add(CursorIndex ci) {
			if (!_cursorIndexes.Contains(ci)) {
				_cursorIndexes.Add(ci);
				OnChanged(EventArgs.Empty);
				return true;
			}
			return false;
		}

		public void Add(IEnumerable<CursorIndex> alcc) {
			foreach (CursorIndex ci in alcc) {
				Add(ci);
			}
		}

		public void Add(IEnumerable<ICases> alcc) {
			if (alcc != null) {
				foreach (ICases curs in alcc) {
					Add(curs);
				}
			}
		}

		public void Add(params CursorIndex[] alcc) {
			Add((IEnumerable<CursorIndex>)alcc);
		}

		public void Remove(IEnumerable<Cursor> alcc) {
			foreach (Cursor cc in alcc) {
				Remove(cc);
			}
		}

		public void Remove(params Cursor[] alcc) {
			Remove((IEnumerable<Cursor>)alcc);
		}

		public void Remove(IEnumerable<CursorIndex> alcc) {
			foreach (CursorIndex ci in alcc) {
				Remove(ci);
			}
		}

		public void Remove(params CursorIndex[] alcc) {
			Remove((IEnumerable<CursorIndex>)alcc);
		}

		public bool Remove(Cursor cc) {
			return Remove(cc.Index);
		}

		public bool Remove(CursorIndex ci) {
			if (_cursorIndexes.Contains(ci)) {
				_cursorIndexes.Remove(ci);
				OnChanged(EventArgs.Empty);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Changed fires only if there was something to clear.
		/// </summary>
		public void Clear() {
			if (Count > 0) {
				_cursorIndexes.Clear();
				OnChanged(EventArgs.Empty);
			}
		}

		public bool Contains(Cursor cc) {
			// An empty set answers false before any conversion is attempted, so the exception
			// below cannot occur in that case.
			if (_cursorIndexes.Count == 0) {
				return false;
			}
			if (Hierarchy == cc.Hierarchy) {
				return _cursorIndexes.Contains(cc.Index);
			} else {
				_cachedConverter = CursorIndex.Converter.Get(cc.Hierarchy, Hierarchy, ref _cachedConverter);
				// When every source index maps to a single target index, one lookup decides;
				// otherwise the cursor spans several cursors here, and all of them must be
				// present.
				if (_cachedConverter.FromContainsAllTo) {
					return _cursorIndexes.Contains(_cachedConverter.Convert(cc.Index));
				} else if (_cachedConverter.CanConvert) {
					foreach (Cursor cc1 in Hierarchy.Cursors.For(cc)) {
						if (!_cursorIndexes.Contains(cc1.Index)) {
							return false;
						}
					}
					return true;
				} else {
					throw new InvalidOperationException("Cursor conversion not possible.");
				}
			}
		}

		public bool Contains(CursorIndex ci) {
			return _cursorIndexes.Contains(ci);
		}

		public bool IsEmpty {
			get {
				return Count == 0;
			}
		}

        public ICases RemapTo(Mapping mapping) {
            return RemapTo(mapping, Cursor.All);
        }

		public ICases RemapTo(Mapping mapping, Cursor cursorRange) {
			Cases cases = new Cases(mapping.WithinCellHierarchy);
			RemapTo(cases, mapping, cursorRange);
			return cases;
		}

        /// <summary>
        /// Each cursor in cursorRange of the target hierarchy is mapped back to HierarchyBase when
        /// mapping is non-null, and is added to cases if this set contains the result.
        /// </summary>
        public void RemapTo(Cases cases, Mapping mapping, Cursor cursorRange) { 
            Verify.Assert(mapping == null || cases.Hierarchy.ContainsAll(mapping.WithinCellHierarchy));            
            
            CursorIndex.Converter convCached = null;
            foreach (Cursor cc in cases.Hierarchy.Cursors.For(cursorRange)) {
				if (Contains(mapping == null ? cc : new Cursor(mapping.HierarchyBase, mapping.Map(cc.ConvertIndexTo(mapping.WithinCellHierarchy, ref convCached))))) {
                    cases.Add(cc);
                }
            }
        }

        public ICases RemapTo<T>(StackedValues<T> stackedValues) {
            return stackedValues.Remap(this);
        }

        public void RemapTo(Cases cases, Cursor cursorRange) {
            foreach (Cursor cc in cases.Hierarchy.Cursors.For(cursorRange)) {
                if (Contains(cc)) {
                    cases.Add(cc);
                }
            }
        }

		#endregion

		#region Enumerator
		/// <summary>
		/// Cursors are created lazily, in the hash set's order rather than by index.
		/// </summary>
		public IEnumerator<Cursor> GetEnumerator() {
			foreach (CursorIndex ci in _cursorIndexes) {
				yield return new Cursor(Hierarchy, ci);
			}
		}
		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}
		#endregion

		internal int[] AsIndexes {
			get {
				// Empty sets persist as null instead of an empty array.
				if (Count > 0) {
					return CollectionHelpers.ToArray(CollectionHelpers.Select(_cursorIndexes, ci => ci.Index));
				} else {
					return null;
				}
			}
			set {
				// Clear may raise Changed, but the loaded indexes are added directly, so loading
				// itself raises none.
				Clear();
				foreach (int i in value) {
					_cursorIndexes.Add(i);
				}
			}
		}

	}

}
