/*
 * Wraps an Excel chart legend so that each property read or write happens inside a scope opened by
 * LCID.Set() and disposed right after. The constructor fetches the entries collection once and
 * keeps it, so Count and the indexer both work from that cached collection. The raw legend stays
 * reachable through COMObject for calls this wrapper does not cover.
 */
using Microsoft.Office.Interop.Excel;

namespace IxmeRa.ExcelAddin.Excel 
{
    public class Legend 
    {
        private readonly Microsoft.Office.Interop.Excel.Legend _legend;
        /// <summary>
        /// Fetched once in the constructor; Count and the indexer read from this rather than asking
        /// the legend again.
        /// </summary>
        private readonly LegendEntries _legendEntries;

        public Legend(Microsoft.Office.Interop.Excel.Legend legend)
        {
            _legend = legend;
            using (LCID.Set())
            {
                _legendEntries = (LegendEntries)_legend.LegendEntries();
            }
        }

        public bool IncludeInLayout
        {
            get { using (LCID.Set()) { return _legend.IncludeInLayout; } }
            set { using (LCID.Set()) { _legend.IncludeInLayout = value; } }
        }

        public XlLegendPosition Position
        {
            get { using (LCID.Set()) { return _legend.Position; } }
            set { using (LCID.Set()) { _legend.Position = value; } }
        }

        public double Top
        {
            get { using (LCID.Set()) { return _legend.Top; } }
            set { using (LCID.Set()) { _legend.Top = value; } }
        }

        public double Left
        {
            get { using (LCID.Set()) { return _legend.Left; } }
            set { using (LCID.Set()) { _legend.Left = value; } }
        }

        public double Width
        {
            get { using (LCID.Set()) { return _legend.Width; } }
            set { using (LCID.Set()) { _legend.Width = value; } }
        }

        public double Height
        {
            get { using (LCID.Set()) { return _legend.Height; } }
            set { using (LCID.Set()) { _legend.Height = value; } }
        }

        public int Count
        {
            get { using (LCID.Set()) { return _legendEntries.Count; } }
        }

        public Microsoft.Office.Interop.Excel.Legend COMObject { get { return _legend; } }

        /// <summary>
        /// Builds a new LegendEntry wrapper on every access; i goes straight to Excel's Item, which
        /// counts from 1, so valid indices run from 1 to Count.
        /// </summary>
        public LegendEntry this[int i]
        {
            get { using (LCID.Set()) { return new LegendEntry(_legendEntries.Item(i)); } }
        }
    }
}
