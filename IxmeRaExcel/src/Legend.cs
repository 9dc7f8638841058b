/*
 * Wraps an Excel chart legend and its entries so that each read or write on the interop object
 * runs inside a using scope from LCID.Set(), disposed as soon as the call returns. Legend fetches
 * the LegendEntries collection once in its constructor and serves Count and the indexer from it.
 * LegendEntry wraps a single entry and, depending on IsRunningInProcess, reads its size through
 * ExcelAddin.ExcelExtensions or through the plain COM property.
 */
using Microsoft.Office.Interop.Excel;

namespace IxmeRa.Excel
{
    public class Legend
    {
        private readonly Microsoft.Office.Interop.Excel.Legend _legend;
        private readonly LegendEntries _legendEntries;

        public Legend(Microsoft.Office.Interop.Excel.Legend legend)
        {
            _legend = legend;
            // The collection is requested once here, so Count and the indexer reuse this object
            // instead of calling LegendEntries() on each access.
            using (LCID.Set())
                _legendEntries = (LegendEntries) _legend.LegendEntries();
        }

        public bool IncludeInLayout
        {
            get
            {
                using (LCID.Set())
                    return _legend.IncludeInLayout;
            }
            set
            {
                using (LCID.Set())
                    _legend.IncludeInLayout = value;
            }
        }

        public XlLegendPosition Position
        {
            get
            {
                using (LCID.Set())
                    return _legend.Position;
            }
            set
            {
                using (LCID.Set())
                    _legend.Position = value;
            }
        }

        public double Top
        {
            get
            {
                using (LCID.Set())
                    return _legend.Top;
            }
            set
            {
                using (LCID.Set())
                    _legend.Top = value;
            }
        }

        public double Left
        {
            get
            {
                using (LCID.Set())
                    return _legend.Left;
            }
            set
            {
                using (LCID.Set())
                    _legend.Left = value;
            }
        }

        public double Width
        {
            get
            {
                using (LCID.Set())
                    return _legend.Width;
            }
            set
            {
                using (LCID.Set())
                    _legend.Width = value;
            }
        }

        public double Height
        {
            get
            {
                using (LCID.Set())
                    return _legend.Height;
            }
            set
            {
                using (LCID.Set())
                    _legend.Height = value;
            }
        }

        public int Count
        {
            get
            {
                using (LCID.Set())
                    return _legendEntries.Count;
            }
        }

        /// <summary>
        /// Raw interop object for callers that need members not wrapped here; calls made through it
        /// run outside any LCID.Set() scope.
        /// </summary>
        public Microsoft.Office.Interop.Excel.Legend COMObject
        {
            get { return _legend; }
        }

        /// <summary>
        /// Each read creates a new LegendEntry around the item, and i is passed unchanged to Item,
        /// so indexing follows Excel's collection numbering, which starts at 1.
        /// </summary>
        public LegendEntry this[int i]
        {
            get
            {
                using (LCID.Set())
                    return new LegendEntry(_legendEntries.Item(i));
            }
        }
    }

    /// <summary>
    /// Value type holding only the COM reference, so every copy of one LegendEntry acts on the same
    /// Excel entry.
    /// </summary>
    public struct LegendEntry
    {
        private readonly Microsoft.Office.Interop.Excel.LegendEntry _legendEntry;

        public LegendEntry(Microsoft.Office.Interop.Excel.LegendEntry legendEntry)
        {
            _legendEntry = legendEntry;
        }

        /// <summary>
        /// When IsRunningInProcess is true the height comes from
        /// ExcelExtensions.GetLegendEntryHeight instead of the COM property; Width below follows
        /// the same rule.
        /// </summary>
        public double Height
        {
            get
            {
                using (LCID.Set())
                    if (ExcelAddin.ExcelExtensions.IsRunningInProcess)
                        return ExcelAddin.ExcelExtensions.GetLegendEntryHeight(_legendEntry);
                    else
                        return _legendEntry.Height;
            }
        }

        public double Width
        {
            get
            {
                using (LCID.Set())
                    if (ExcelAddin.ExcelExtensions.IsRunningInProcess)
                        return ExcelAddin.ExcelExtensions.GetLegendEntryWidth(_legendEntry);
                    else
                        return _legendEntry.Width;
            }
        }

        public void Delete()
        {
            using (LCID.Set())
                _legendEntry.Delete();
        }
    }
}
