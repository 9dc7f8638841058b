/*
 * Wraps an Excel table (ListObject) and exposes its whole range and its header, data-body and
 * totals areas as Range wrappers. Each Range getter reads the COM property inside LCID.Set() and
 * builds a new Range on every call. IsFiltered reads and writes ShowAutoFilter directly, without
 * an LCID scope.
 */
using System;
using Diag = System.Diagnostics;
using IxmeRa.Stdlib.Testing;
using ex = Microsoft.Office.Interop.Excel;

namespace IxmeRa.ExcelAddin.Excel {
	[Diag.DebuggerDisplay("ListObject {Range.AddressA1}")]
    public class ListObject {
        private ex.ListObject _listobject;
        public ListObject(ex.ListObject listobject) {
            this._listobject = listobject;
        }
        public bool IsNull {
            get { return _listobject == null; }
        }
        public bool IsFiltered {
            get { return _listobject.ShowAutoFilter; }
            set { _listobject.ShowAutoFilter = value; }
        }
        public Range Range {
            get { using (LCID.Set()) { return new Range(_listobject.Range); } }
        }
        public Range HeaderRowRange {
            get { using (LCID.Set()) { return new Range(_listobject.HeaderRowRange); } }
        }
        public Range DataBodyRange {
            get { using (LCID.Set()) { return new Range(_listobject.DataBodyRange); } }
        }
        public Range TotalsRowRange {
            get { using (LCID.Set()) { return new Range(_listobject.TotalsRowRange); } }
        }
    }
}
