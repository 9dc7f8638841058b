/*
 * Wraps an Excel defined name and runs each COM access inside LCID.Set(). ScopedName is the name
 * exactly as Excel returns it, and UnscopedName strips any sheet prefix from it. RefersToRange
 * resolves the name to a Range through one of two call paths. Either path yields null when the
 * name does not resolve to a range. Delete is the only member that first checks for a missing
 * underlying name.
 */
using System.Diagnostics;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Testing;
using ex = Microsoft.Office.Interop.Excel;
using IxmeRa.Stdlib.Geomerty;

namespace IxmeRa.ExcelAddin.Excel {
    [DebuggerDisplay("Name {ScopedName}")]
    public class Name {
        readonly ex.Name _name;

        public Name(ex.Name name) {
            _name = name;
        }

        public string ScopedName {
            get {
                using (LCID.Set()) {
                    return _name.Name;
                }
            }
        }

        public string UnscopedName {
            get {
                string n = ScopedName;
                // IndexOf returns -1 when there is no '!', so Substring(0) keeps the whole name.
                // "Sheet1!Total" becomes "Total", and "Total" stays "Total".
                return n.Substring(n.IndexOf('!') + 1);
            }
        }

        public bool IsNull {
            get { return _name == null; }
        }

        public string Value {
            get {
                using (LCID.Set()) {
                    string val = _name.Value;
                    // Drops the first character of the stored value, such as the leading '=' of
                    // "=\"abc\"", and passes the rest through StripQuotes.
                    return val.Substring(1).StripQuotes();
                }
            }
            set {
                using (LCID.Set()) {
                    _name.Value = value;
                }
            }
        }

        public string RefersTo {
            get {
                using (LCID.Set()) {
                    return _name.RefersTo as string;
                }
            }
            set {
                using (LCID.Set()) {
                    _name.RefersTo = value;
                }
            }
        }

        public bool Visible {
            get {
                using (LCID.Set()) {
                    return _name.Visible;
                }
            }
            set {
                using (LCID.Set()) {
                    _name.Visible = value;
                }
            }
        }

        public Range RefersToRange {
            get {
                using (LCID.Set()) {
                    return GetRefersToRange();
                }
            }
            set {
                using (LCID.Set()) {
                    // Assigns the underlying COM range itself rather than an address string, so
                    // the name refers directly to that range.
                    _name.RefersTo = value.COMObject;
                }
            }
        }

        [DebuggerHidden]
        private Range GetRefersToRange() {
            Verify.Assert(!IsNull);

            using (LCID.Set()) {
                // The optimised path returns null when the native call finds no range. The
                // fallback catches any exception from reading RefersToRange, for example a name
                // that holds a constant, and returns null as well.
                if (Application.UseOptimisedNativeCalls) {
                    ex.Range rg = _name.GetRefersToRange();
                    return rg == null ? null : new Range(rg);
                } else {
                    try {
                        return new Range(_name.RefersToRange);
                    } catch {
                        return null;
                    }
                }
            }
        }

        public void Delete() {
            // Unlike the other members, Delete does nothing on a wrapper with no underlying name.
            if (!IsNull) {
                using (LCID.Set()) {
                    _name.Delete();
                }
            }
        }
    }
}
