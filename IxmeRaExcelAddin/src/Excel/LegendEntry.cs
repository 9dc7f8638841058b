/*
 * Value wrapper around one Excel legend entry that reads its size and deletes it, each call inside
 * an LCID.Set() scope. Since the struct holds only the COM reference, every copy acts on the same
 * entry.
 */
namespace IxmeRa.ExcelAddin.Excel {
    public struct LegendEntry {

        private readonly Microsoft.Office.Interop.Excel.LegendEntry _legendEntry;

        public LegendEntry(Microsoft.Office.Interop.Excel.LegendEntry legendEntry) 
        {
            _legendEntry = legendEntry;
        }

        public double Height
        {
            get
            {
                using (LCID.Set())
                {
                    // When ExcelExtensions.IsRunningInProcess is true, the size comes from an
                    // ExcelExtensions helper instead of the COM property; Width below makes the
                    // same choice.
                    if (ExcelExtensions.IsRunningInProcess)
                    {
                        return ExcelExtensions.GetLegendEntryHeight(_legendEntry);
                    }
                    return _legendEntry.Height;
                }
            }
        }

        public double Width
        {
            get
            {
                using (LCID.Set())
                {
                    if (ExcelExtensions.IsRunningInProcess)
                    {
                        return ExcelExtensions.GetLegendEntryWidth(_legendEntry);
                    }
                    return _legendEntry.Width;
                }
            }
        }

        public void Delete()
        {
            using (LCID.Set())
            {
                _legendEntry.Delete();
            }
        }
    }
}
