using System;
using System.Collections;
using Diag = System.Diagnostics;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Testing;
using ex = Microsoft.Office.Interop.Excel;

namespace IxmeRa.ExcelAddin.Excel {
    /// <summary>
    /// Enumerable view of a host Names collection; each item is wrapped in a Name.
    /// </summary>
    [Diag.DebuggerDisplay("Names")]
    public class Names : IEnumerable<Name> {
        readonly ex.Names _names;

        public Names(ex.Names names) {
            _names = names;
        }

        public Name Add(string name, string value) {
            using (LCID.Set()) {
                // The third argument false is passed to the host for every name added here.
                return new Name(_names.Add(name, value, false));
            }
        }

        public Name Add(string name, Range rg) {
            using (LCID.Set()) {
                return new Name(_names.Add(name, rg.COMObject, false));
            }
        }

        /// <summary>
        /// Returns a Name wrapping null, never null itself, when no match is found on the fallback
        /// path.
        /// </summary>
        public Name this[string name] {
            get {
                Verify.Assert(_names != null);
                using (LCID.Set()) {
                    if (Application.UseOptimisedNativeCalls) {
                        return new Name(_names.GetName(name));
                    }
                    // Fallback scan matches names whose full name equals the given name or ends in
                    // "!" plus the given name, so both workbook-level and sheet-scoped names match.
                    foreach (ex.Name nm in _names) {
                        // it's possible to have a lot of names, and NAME::Name isn't cheap
                        // so we'll test the suffix first before constructing our Name
                        if (nm.Name == name || nm.Name.EndsWith("!" + name))
                            return new Name(nm);
                    }
                    return new Name(null);
                }
            }
        }

        public bool Exists(string name) {
            Verify.Assert(_names != null);
            using (LCID.Set()) {
                if (Application.UseOptimisedNativeCalls) {
                    return _names.GetName(name) != null;
                }
                // Fallback reuses the indexer, so it follows the same suffix rule.
                return !this[name].IsNull;
            }
        }

        /// <summary>
        /// Copies all names into a list inside the locale scope, so the enumerator reads no host
        /// data after LCID.Set() is disposed.
        /// </summary>
        public IEnumerator<Name> GetEnumerator() {
            using (LCID.Set()) {
                var x = new List<Name>(
                    CollectionHelpers.Select<Name>(_names, nm => new Name((ex.Name) nm))
                );
                return x.GetEnumerator();
            }
        }
        IEnumerator IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }
    }
}
