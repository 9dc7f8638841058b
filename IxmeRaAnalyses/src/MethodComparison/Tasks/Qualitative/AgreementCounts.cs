using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core;
using IxmeRa.Statistics;

namespace IxmeRa.Analyses.MethodComparison.Tasks.Qualitative
{
    /// <summary>
    /// The two methods' categories counted over the cases where both have a value: the k × k
    /// table, the comparative method (Y0) as rows and the test method (Y1) as columns, over the
    /// categories either takes (Y0's in its level order, then Y1's further ones).
    /// </summary>
    internal class AgreementCounts
    {
        internal AgreementCounts(Variable y0, Variable y1)
        {
            var g0 = new Sample(y0).Groups;
            var g1 = new Sample(y1).Groups;
            var pairs = new List<string[]>();
            foreach (Cursor c in y0.Dataset.Hierarchy.Cursors.ExcludeAny(y0.ExcludedCases, y1.ExcludedCases))
                if (!y0.Values.IsMissing(c) && !y1.Values.IsMissing(c))
                    pairs.Add(new[] { g0.GetLevel(g0.IndexOf(y0.Values, c)).ToString(), g1.GetLevel(g1.IndexOf(y1.Values, c)).ToString() });
            var levels = Enumerable.Range(0, g0.Count).Select(i => g0.GetLevel(i).ToString()).ToList();
            foreach (string level in Enumerable.Range(0, g1.Count).Select(i => g1.GetLevel(i).ToString()))
                if (!levels.Contains(level))
                    levels.Add(level);
            Levels = levels;
            Counts = new double[levels.Count, levels.Count];
            foreach (string[] p in pairs)
                Counts[levels.IndexOf(p[0]), levels.IndexOf(p[1])]++;
            var rows = new Dimension<string>("Rows");
            var columns = new Dimension<string>("Columns");
            foreach (string level in levels)
            {
                rows.Add(level);
                columns.Add(level);
            }
            Table = new ContingencyTable(Counts, rows, columns, y0.Values.Quantity.FullName, y1.Values.Quantity.FullName);
        }

        internal IList<string> Levels { get; private set; }
        internal double[,] Counts { get; private set; }
        internal ContingencyTable Table { get; private set; }
    }
}
