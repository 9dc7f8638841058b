/*
 * Wraps one Excel custom property COM object in a value type. Each read, write and delete of the
 * property runs inside an LCID.Set() scope. The static Null is the default struct with no
 * underlying object, which IsNull reports. The other members use the wrapped object without
 * checking it first.
 */
using Diag = System.Diagnostics;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Testing;
using ex = Microsoft.Office.Interop.Excel;

namespace IxmeRa.ExcelAddin.Excel {
    [Diag.DebuggerDisplay("CustomProperty {Name}={Value}")]
    public struct CustomProperty {
        readonly ex.CustomProperty _property;

        public static readonly CustomProperty Null;

        public CustomProperty(ex.CustomProperty property) {
            _property = property;
        }

        public bool IsNull {
            get { return _property == null; }
        }
        
        public string Name {
            get {
                using (LCID.Set()) {
                    return _property.Name;
                }
            }
        }

        public string Value {
            get {
                using (LCID.Set()) {
                    // The "as" cast gives null instead of throwing when the stored value is not a
                    // string, for example a number or a date.
                    return (_property.Value as string);
                }
            }
            set {
                using (LCID.Set()) {
                    _property.Value = value;
                }
            }
        }

        public void Delete() {
            using (LCID.Set()) {
                _property.Delete();
            }
        }
    }
}
