/*
 * Models one category code: an optional stored name and an optional numeric value, where NaN means
 * no value, plus an optional style. When a coding belongs to a Codings collection, each Name or
 * Value change runs in a fixed order: the collection checks for a duplicate, its lookup keys are
 * moved, the field is written, then the collection reindexes. Two codings in the same collection
 * sort by position; otherwise they sort by value, then by name. The nested Proxy saves a coding as
 * name, value and owning-variable index, and on load finds the live coding again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Persistence;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Testing;

namespace IxmeRa.Core
{
    [Persist(ProxyAs=typeof(Proxy))]
    public class Coding : IComparable<Coding>, IComparer<Coding>, ICustomFormat
    {
        /// <summary>
        /// Cached hash, recomputed lazily whenever the Name or Value setters raise
        /// _recalculateHashCode.
        /// </summary>
        private int _hashCode;
        /// <summary>
        /// Owning collection; Codings sets it on insert and clears it on remove, and while it is
        /// set every Name/Value change is routed through it.
        /// </summary>
        internal Codings _codings;

        #region Props
        /// <summary>
        /// The copy has no owning collection, shares the same CodingStyle object, and does not
        /// carry AlwaysUseStyle.
        /// </summary>
        public Coding Clone()
        {
            return new Coding { _value = this._value, _name = this._name, Style = this.Style };
        }

        /// <summary>
        /// Uses the stored name only; an unnamed coding prints its value in default format (not the
        /// G17 text that Name would return), and one with neither prints an empty string.
        /// </summary>
        public override string ToString ()
        {
            if (HasName)
                return Name;
            else if (HasValue)
                return Value.ToString();
            return "";
        }

        /// <summary>
        /// For example, name "Male" with value 1 gives "Male (1)"; a name without a value prints
        /// just the name.
        /// </summary>
        public string ToStringFull()
        {
            if (HasName)
            {
                if (!HasValue)
                    return Name;
                return string.Format("{0} ({1})", Name,Value);
            }
            else if(HasValue)
                return Value.ToString();
            return "";
        }

        /// <summary>
        /// The format argument is ignored.
        /// </summary>
        public string ToString(Format fmt)
        {
            return ToString();
        }
        #endregion

        #region Equality
        public override int GetHashCode()
        {
            if (_recalculateHashCode)
            {
                // Uses the raw _name, so an unnamed coding with value 2 hashes differently from
                // one whose stored name is "2"; e.g. an unnamed coding's hash is just its value's
                // hash.
                _hashCode = ((_name == null) ? 0 : _name.GetHashCode() << 16) + Value.GetHashCode();
                _recalculateHashCode = false;
            }
            return _hashCode;
        }

        public override bool Equals (object obj)
        {
            // Reference check: obj is typed object, so no Coding operator applies.
            if (this == obj)
                return true;

            var other = obj as Coding;
            if (other != null)
            {
                // The hash test rejects most mismatches cheaply; double.Equals treats NaN as equal
                // to NaN, so two valueless codings with the same stored name compare equal, and a
                // null name matches only another null name.
                return (other.GetHashCode() == this.GetHashCode() &&
                    other.Value.Equals(this.Value) &&
                    ((other._name == null || this._name == null) ? other._name == this._name : other._name.Equals(this._name))
                    ); 
            }
            else return base.Equals(obj);
        }
        #endregion

        public Codings Codings { get { return _codings; } internal set { _codings = value; } }
        /// <summary>
        /// Determines index within parent collection, or -1 if outside
        /// </summary>
        public int Index { get { return _codings == null ? -1 : _codings.IndexOf(this); } }

        #region Name (Serialised)
        /// <summary>
        /// Stored name; null means unnamed, in which case Name falls back to the value's text.
        /// </summary>
        [PersistMember("Name")]
        string _name;

        public string Name
        {
            get { return GetName(_name, _value); }
            // The effective new name is computed first so the collection can reject a duplicate
            // before anything changes; NaN is passed as the value so only the name is checked. The
            // old Name is read before _name is overwritten, because the collection needs it to
            // drop the old key.
            set
            {
                if (_codings != null)
                {
                    string strNew = GetName(value, _value);
                    _codings.VerifyChange(this, strNew, double.NaN);
                    _codings.ChangeCategoryName(this, Name, strNew);
                }
                _name = value;
                _recalculateHashCode = true;
                if (_codings != null)
                    _codings.ReindexItems();
            }
        }

        /// <summary>
        /// Effective name: the stored name, or else the value in G17 (round-trip) form, or null
        /// when both are missing; e.g. null with 2.5 gives "2.5".
        /// </summary>
        static string GetName(string _name, double value)
        {
            string name = _name;
            if (_name == null)
            {
                if (double.IsNaN(value))
                    return null;
                name = value.ToString("G17");
            }
            return name;
        }

        /// <summary>
        /// Determines if has a name (not null or empty)
        /// </summary>
        public bool HasName { get { return !string.IsNullOrEmpty(_name); } }

        /// <summary>
        /// Determines if cat1 and cat2 have the same name (not null or empty)
        /// </summary>
        public static bool HaveSameName(Coding cat1, Coding cat2)
        {
            // Uses HasName, so a coding that only has a value never matches here even though its
            // Name getter returns text.
            return (cat1.HasName && cat2.HasName && cat1.Name == cat2.Name);
        }
        #endregion

        #region Value (Serialised)
        [PersistMember("Value")]
        private double _value = double.NaN;
        /// <summary>
        /// Starts true so the first GetHashCode call computes the hash.
        /// </summary>
        private bool _recalculateHashCode = true;

        public double Value
        {
            get { return _value; }
            // Changing the value can also change the effective name when no name is stored, so
            // both the name key and the value key are verified and moved; e.g. unnamed value 1
            // changed to 2 moves its keys from "1"/1 to "2"/2. The old Name and Value are read
            // before _value is written.
            set
            {
                Verify.IsNotInfinity(value);
                if (_codings != null)
                {
                    string strNew = GetName(_name, value);
                    _codings.VerifyChange(this, strNew, value);
                    _codings.ChangeCategoryName(this, Name, strNew);
                    _codings.ChangeCategoryValue(this, Value, value);
                }
                _value = value;
                _recalculateHashCode = true;
                if (_codings != null)
                    _codings.ReindexItems();
            }
        }

        /// <summary>
        /// Determines if has a value (not double.NaN)
        /// </summary>
        public bool HasValue { get { return !double.IsNaN(Value); } }

        /// <summary>
        /// Determines if cat1 and cat2 have the same value (not double.NaN)
        /// </summary>
        public static bool HaveSameValue(Coding cat1, Coding cat2)
        {
            return (cat1.HasValue && cat2.HasValue && cat1.Value == cat2.Value);
        }
        #endregion

        #region Style (Serialised)
        /// <summary>
        /// Marked to be persisted only when the owning collection reports custom styles.
        /// </summary>
        [PersistMember("Style", AppliesWhen="Codings.HasCustomStyles")]
        public CodingStyle Style { get; set; }
        /// <summary>
        /// Not persisted and not copied by Clone.
        /// </summary>
        public bool AlwaysUseStyle { get; set; }
        #endregion

        #region Sorting
        public int CompareTo(Coding catOther)
        {
            return Compare(this, catOther);
        }

        /// <summary>
        /// Inside one collection the result is the position difference, e.g. indexes 2 and 5 give
        /// -3; if either is not found, or the codings are in different collections, they are
        /// ordered by value then name.
        /// </summary>
        public int Compare(Coding x, Coding y)
        {
            if (x.Codings != null && y.Codings != null && x.Codings == y.Codings)
            {
                int ix = x.Codings.IndexOf(x);
                int iy = y.Codings.IndexOf(y);
                if (ix < 0 || iy < 0)
                {
                    return CompareNameValue(x, y);
                }
                return ix - iy;
            }
            return CompareNameValue(x, y);
        }

        /// <summary>
        /// Attempts to compare values 1st then names (consistent w/ sorted list)
        /// </summary>
        public static int CompareNameValue(Coding cat1, Coding cat2)
        {
            // Name comparison is used only to break a tie between equal or both-missing values.
            int c =CompareValues(cat1, cat2);
            if (c == 0)
                c = CompareNames(cat1, cat2);
            return c;
        }

        public static int CompareNames(Coding cat1, Coding cat2)
        {
            return StringHelpers.CompareParseNumbers(cat1.Name, cat2.Name, false);
        }

        public int CompareValueTo(Coding cat2)
        {
            return CompareValues(this, cat2);
        }

        public static int CompareValues(Coding cat1, Coding cat2)
        {
            // A missing value sorts before any present value; two missing values return 0, which
            // leaves the order to the names.
            if (!cat1.HasValue && cat2.HasValue)
                return -1;
            if (cat1.HasValue && !cat2.HasValue)
                return 1;
            
            if (cat1.HasValue && cat2.HasValue)
            {
                if (cat1.Value < cat2.Value)
                    return -1;
                if (cat1.Value > cat2.Value)
                    return 1;
            }
            return 0;
        }
        #endregion

        #region Import/Export proxy
        [PersistAttribute]
        public class Proxy : PersistentStorage.Proxy
        {
            /// <summary>
            /// Variables the saved coding may belong to: a lone Variable from the current context
            /// is wrapped in a new Variables, otherwise the context's Variables is used, which may
            /// be null.
            /// </summary>
            readonly Variables vars;

            [PersistMember("Name")]
            public string Name;
            [PersistMember("Value")]
            public double Value = double.NaN;
            [PersistMember("Index")]
            public int Index = -1;
            Proxy(PersistentStorage ps)
                : base(ps)
            {
                var var = ps.CurrentContext<Variable>();
                if (var == null)
                    vars = ps.CurrentContext<Variables>();
                else
                {
                    vars = new Variables();
                    vars.Add(var);
                }
            }
            /// <summary>
            /// Records the name only when one is stored, but always records the value, even NaN;
            /// Index is the first variable whose codings contain this coding, and it is asserted to
            /// be found when variables exist.
            /// </summary>
            Proxy(PersistentStorage ps, Coding coding)
                : this(ps)
            {
                if (coding != null)
                {
                    if (coding.HasName)
                        Name = coding.Name;
                    Value = coding.Value;
                    if (vars != null)
                    {
                        for (int i = 0; i < vars.Count; i++)
                        {
                            if (vars[i].HasValues && vars[i].Values.Codings != null && vars[i].Values.Codings.Contains(coding))
                            {
                                Index = i;
                                break;
                            }
                        }
                        Verify.Assert(Index != -1);
                    }
                }
            }

            /// <summary>
            /// With no recorded index every variable is searched and the first match wins;
            /// otherwise only the recorded variable is searched. Without variables this returns
            /// null.
            /// </summary>
            public override object Resolve()
            {
                if (vars != null)
                {
                    if (Index == -1)
                    {
                        foreach(var var in vars)
                        {
                            var coding = Resolve(var);
                            if (coding!=null)
                                return coding;
                        }
                    }
                    else
                        return Resolve(vars[Index]);
                }
                return null;
            }

            private Coding Resolve(Variable var)
            {
                if (var != null && !var.IsMissing)
                {
                    // Side effect: a variable whose scale can change is switched to Nominal before
                    // the lookup, so its codings are treated as categories.
                    if (var.CanChangeScale)
                        var.SetScale(MeasurementScale.Nominal, false);
                    if (var.Scale.IsCategorical() && var.Values.Codings!=null)
                    {
                        if (!string.IsNullOrEmpty(Name) || !double.IsNaN(Value))
                        {
                            // Matches on the name alone, the value alone, or both, depending on
                            // which were saved.
                            var coding = var.Values.Codings.Find(Name, Value);
                            if (coding != null)
                                return coding;
                        }
                    }
                }
                return null;
            }
        }
        #endregion
    }
}
