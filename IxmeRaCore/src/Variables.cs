/*
 * Provides an ordered, indexed list of Variable with lookup by full quantity name. Lists compare
 * equal when they hold the same items in the same order. Helpers find the quantity shared by all
 * non-missing members. A single Variable converts implicitly into a one-item list, and persistence
 * stores the _list field.
 */
using System.Diagnostics;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Persistence;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Testing;

namespace IxmeRa.Core {
	[PersistAsValue("_list")]
	[DebuggerDisplay("Variables: {ToString()}")]
	public class Variables : IndexedList<Variable> {

		#region Constructors

		public Variables()
			: base() {
		}

		#endregion

		#region Methods

		public static implicit operator Variables(Variable var) {
			Variables vsRet = new Variables();
			vsRet.Add(var);
			return vsRet;
		}

		/// <summary>
		/// Comparison with anything that is not a Variables falls back to the base equality.
		/// </summary>
		public override bool Equals(object obj) {
			if (obj is Variables) {
				return AreSame(this, (Variables)obj);
			} else {
				return base.Equals(obj);
			}
		}

		public static bool AreSame(Variables v1, Variables v2) {
			// A null list and an empty list count as the same, so AreSame(null, empty) is true.
			if ((v1 == null || v1.Count == 0) && (v2 == null || v2.Count == 0)) {
				return true;
			} else if (v1 != null && v2 != null) {
				return v1.ContainsSameInSameOrder(v2);
			}
			return false;
		}

		public Variable this[string strName] {
			get { return Find(strName); }
		}

		/// <summary>
		/// Names that match no variable are skipped, so the result can be shorter than the argument
		/// list; order follows the arguments.
		/// </summary>
		public IEnumerable<Variable> this[params string[] astrName] {
			get {
				for (int i = 0; i < astrName.Length; i++) {
					Variable varFound = Find(astrName[i]);
					if (varFound != null) {
						yield return varFound;
					}
				}
			}
		}

		public Variable Variable {
			get {
				// Gives null both for an empty list and for a list of two or more.
				if (Count != 1) {
					return null;
				} else {
					return this[0];
				}
			}
		}

		public String Names {
			get {
				string strList = StringHelpers.MakeList(this, (Variable v) => v.Quantity.FullName);
				return strList;
			}
		}

		public override string ToString() {
			return Names;
		}

		public Dataset Dataset {
			get {
				return this.SingleValue<Variable, Dataset>(variable => variable.Dataset);
			}
		}

		/// <summary>
		/// Requires an exact match on Quantity.FullName.
		/// </summary>
		public Variable Find(string strName) {
			return Find(
				(Variable var) => var.Quantity.FullName == strName);
		}

		public bool IsCompatible(AllowedMeasurementScales scaleRequired) {
			foreach (Variable variable in this) {
				if (!variable.IsCompatible(scaleRequired)) {
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Missing variables are skipped, so an empty list or one holding only missing variables
		/// yields null.
		/// </summary>
		public Quantity CommonQuantity() {
			Quantity qCommon = null;
			foreach (Variable variable in this) {
				if (variable.IsMissing) {
					continue;
				}
				if (qCommon == null) {
					qCommon = variable.Quantity;
				} else {
					// The running common quantity and its parents are intersected with the next
					// variable's quantity and its parents. The last item of the intersection becomes the new common
					// quantity, and an empty intersection means there is no shared quantity.
					var int1 = CollectionHelpers.Intersect(CollectionHelpers.ThenWith(qCommon.IterateParents(), new Quantity[] { qCommon }), CollectionHelpers.ThenWith(variable.Quantity.IterateParents(), new Quantity[] { variable.Quantity }));
					if (int1.Count == 0) {
						return null;
					}
					qCommon = int1[int1.Count - 1];
				}
			}
			return qCommon;
		}

		/// <summary>
		/// Lazily yields the variables whose quantity, or any of that quantity's parents, has the
		/// same name as q.
		/// </summary>
		public IEnumerable<Variable> WithCommonQuantity(Quantity q) {
			foreach (Variable var in CollectionHelpers.Where(this, var => var.Quantity.HasSameName(q) || CollectionHelpers.Any(var.Quantity.IterateParents(), qParent => qParent.HasSameName(q)))) {
				yield return var;
			}
		}

		#endregion

	}

}
