/*
 * Holds the ordered set of codings for one variable and keeps two dictionaries, keyed by effective
 * name and by value, in step with the list. They are maintained on insert, remove and restore, and
 * by Coding's setters through VerifyChange, ChangeCategoryName and ChangeCategoryValue. Names and
 * values are therefore unique within a collection. With AutoSort, items are placed in
 * value-then-name order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Testing;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Core
{
    #region Categories
    /// <summary>
    /// A coded categories collection
    /// </summary>
    [Persist]
    public class Codings : IndexedSet<Coding>, IComparer<Coding>
    {
        /// <summary>
        /// Decides whether each coding's Style is persisted.
        /// </summary>
        [PersistMember("HasCustomStyles")]
        private bool _hasCustomStyles;

        [PersistMember("AutoSort")]
        private bool _autoSort = true;

        /// <summary>
        /// Exposes the base list so the persistence layer saves and restores the items directly.
        /// </summary>
        [PersistMember("Mappings")]
        protected List<Coding> Mappings { get { return _list; } set { _list = value; } }

        /// <summary>
        /// The dictionaries are not persisted, so they are rebuilt from the restored items and each
        /// item is re-linked to this owner. Dictionary.Add throws if restored data holds duplicate
        /// keys.
        /// </summary>
        protected override void OnRestored()
        {
            base.OnRestored();
            _categoryFromName.Clear();
            _categoryFromValue.Clear();
            foreach (var cat in this)
            {
                cat.Codings = this;
                // Name is the effective name, so a value-only coding with value 3 is also keyed
                // under "3" and can be found by name.
                if (!string.IsNullOrEmpty(cat.Name))
                    _categoryFromName.Add(cat.Name, cat);
                if (!double.IsNaN(cat.Value))
                    _categoryFromValue.Add(cat.Value, cat);
            }
        }

        public bool AutoSort
        {
            get { return _autoSort;}
            set 
            {
                // Only a change to true triggers a sort; turning it off keeps the current order.
                if (_autoSort != value) //Setting this to true causes a sort
                {
                    _autoSort = value;
                    if (_autoSort) Sort();
                }
            }
        }

        public bool HasCustomStyles
        {
            get { return _hasCustomStyles; }
            set { _hasCustomStyles = value; }
        }

        /// <summary>
        /// Cached map of categories from name and value - for faster lookup
        /// </summary>
        readonly Dictionary<string, Coding> _categoryFromName = new Dictionary<string, Coding>();
        readonly Dictionary<double, Coding> _categoryFromValue = new Dictionary<double, Coding>();

        /// <summary>
        /// Preconditions: the coding belongs to no collection, and its effective name and its value
        /// are unused here. With AutoSort the sorted position wins, and a caller-given index must
        /// equal it unless the coding has no value; without AutoSort the given index is used, or
        /// the item is appended when it is -1.
        /// </summary>
        protected override bool InsertInternal(Coding cat, int i)
        {
            Verify.ValidOperation(cat.Codings == null);
            Verify.ValidOperation(string.IsNullOrEmpty(cat.Name) || !_categoryFromName.ContainsKey(cat.Name));
            Verify.ValidOperation(double.IsNaN(cat.Value) || !_categoryFromValue.ContainsKey(cat.Value));
            int newIndex = DetermineInsertionOrder(cat);
            Verify.ValidOperation(i == -1 || newIndex == -1 || !cat.HasValue || newIndex == i);
            cat.Codings = this;
            base.InsertInternal(cat, (newIndex != -1) ? newIndex : ((i != -1)?i:Count));
            if (!string.IsNullOrEmpty(cat.Name))
                _categoryFromName.Add(cat.Name, cat);
            if (!double.IsNaN(cat.Value))
                _categoryFromValue.Add(cat.Value, cat);
            return true;
        }

        /// <summary>
        /// Linear scan for the first item that sorts after cat; e.g. existing values 1, 3 and new
        /// value 2 give 1. Returns Count when nothing sorts after it, and -1 when AutoSort is off.
        /// </summary>
        public int DetermineInsertionOrder(Coding cat)
        {
            if (AutoSort)
            {
                for (int p = 0; p < Count; p++)
                {
                    if (Coding.CompareNameValue(this[p], cat) > 0)
                        return p;
                }
                return Count; 
            }
            return -1;
        }

        /// <summary>
        /// Keys are removed and the owner cleared before the base list removal; a coding that is
        /// not held returns false untouched.
        /// </summary>
        protected override bool RemoveInternal(Coding cat)
        {
            Verify.Assert(cat != null);
            if (Contains(cat))
            {
                if (!string.IsNullOrEmpty(cat.Name))
                    _categoryFromName.Remove(cat.Name);
                if (!double.IsNaN(cat.Value))
                    _categoryFromValue.Remove(cat.Value);
                cat.Codings = null;
                return base.RemoveInternal(cat);
            }
            return false;
        }

        /// <summary>
        /// Throws ApplicationUserException when another coding already has the proposed name or
        /// value; the coding itself may keep its own.
        /// </summary>
        internal void VerifyChange(Coding cat, string nameNew, double valueNew)
        {
            if (!string.IsNullOrEmpty(nameNew))
            {
                var catExisting = Find(nameNew);
                if (catExisting != null && catExisting != cat)
                    throw new ApplicationUserException(string.Format("Coding named '{0}' already exists", nameNew));
            }
            if (!double.IsNaN(valueNew))
            {
                var catExisting = Find(valueNew);
                if (catExisting != null && catExisting != cat)
                    throw new ApplicationUserException(string.Format("Coding with value '{0}' already exists", valueNew));
            }
        }

        /// <summary>
        /// The old key is removed before the new one is added, so renaming a coding to its current
        /// effective name passes the assert.
        /// </summary>
        internal void ChangeCategoryName(Coding cat, string nameOld, String nameNew)
        {
            if (!string.IsNullOrEmpty(nameOld))
                _categoryFromName.Remove(nameOld);
            if (!string.IsNullOrEmpty(nameNew))
            {
                Verify.Assert(Find(nameNew) == null);
                _categoryFromName.Add(nameNew, cat);
            }
        }

        /// <summary>
        /// Same ordering as ChangeCategoryName, applied to the value dictionary.
        /// </summary>
        internal void ChangeCategoryValue(Coding cat, double valueOld, double valueNew)
        {
            if (!double.IsNaN(valueOld))
                _categoryFromValue.Remove(valueOld);
            if (!double.IsNaN(valueNew))
            {
                Verify.Assert(Find(valueNew) == null);
                _categoryFromValue.Add(valueNew, cat);
            }
        }

        #region Find
        public Coding this[string strName] { get { return Find(strName); } }

        /// <summary>
        /// Finds category from numeric value
        /// </summary>
        public Coding this[double dOrdinal] { get { return Find(dOrdinal); } }

        /// <summary>
        /// Gets category at index
        /// </summary>
        public new Coding this[int i] { get { return base[i]; } }

        /// <summary>
        /// Finds category with given name
        /// </summary>
        public Coding Find(string name)
        {
            Coding cat;
            // Empty or null names never match, even though an empty stored name is allowed.
            if (!string.IsNullOrEmpty(name) && _categoryFromName.TryGetValue(name, out cat))
                return cat;
            return null;
        }

        public Coding Find(double value)
        {
            Coding cat;
            if (!double.IsNaN(value) && _categoryFromValue.TryGetValue(value, out cat))
                return cat;
            return null;
        }

        /// <summary>
        /// Finds category with given name and value
        /// </summary>
        public Coding Find(string name, double value)
        {
            // With only one of the two given, a dictionary lookup is used; with both, a linear
            // scan requires the stored name and the value to match together.
            if (string.IsNullOrEmpty(name))
                return Find(value);
            else if (double.IsNaN(value))
                return Find(name);

            return Find(cat => cat.HasName && cat.Name == name && cat.HasValue && cat.Value == value);
        }

        /// <summary>
        /// Finds another category with the same name or the same value
        /// </summary>
        public Coding FindConflicting(Coding catCheck)
        {
            // Linear scan using stored names only, so it does not see a clash between a derived
            // name and a stored one.
            foreach (var cat in this)
            {
                if (cat != catCheck)
                {
                    if (Coding.HaveSameName(cat, catCheck) ||
                        Coding.HaveSameValue(cat, catCheck))
                        return cat;
                }
            }
            return null;
        }
        #endregion

        #region IComparer
        public int Compare(Coding x, Coding y)
        {
            return Coding.CompareNameValue(x, y);
        }

        /// <summary>
        /// Uses this collection's value-then-name ordering as the default comparer
        /// </summary>
        protected override IComparer<Coding> DefaultComparer
        {
            get
            {
                // Sorting the base collection therefore uses value-then-name order, not position.
                return this;
            }
        }
        #endregion
    }
    #endregion
}
