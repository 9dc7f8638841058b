/*
 * Turns categorical measurements into each subject's category labels and, for exactly two
 * measurements, a square paired table. Of reads the labels from the controller's variables, either
 * stacked rows grouped by subject or columns on cases where all the variables have values. It
 * hands them to the private constructor, which collects the category list and counts the pairs.
 * Cells then reduces the table to a/b/c/d order for one chosen event category.
 */
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core;
using IxmeRa.Statistics;

namespace IxmeRa.Analyses.ComparePairs.Tasks.Categorical
{
    /// <summary>
    /// The paired categorical measurements counted: each subject's category at every measurement
    /// (the cases where each has a value; stacked data by subject), and for two measurements the
    /// paired contingency table, the first measurement's categories as rows and the second's as
    /// columns over the categories either takes (in the order the first, then the second, has them).
    /// </summary>
    internal class PairedCounts
    {
        PairedCounts(IList<string> names, IList<Quantity> quantities, IList<string[]> subjects)
        {
            Names = names;
            Subjects = subjects;
            var levels = new List<string>();
            // Levels are gathered one measurement at a time. Example: subjects (No, Yes) and (Yes,
            // Yes) give levels No, Yes, the first measurement contributing both before the second
            // is read.
            for (int j = 0; j < names.Count; ++j)
                foreach (var s in subjects)
                    if (!levels.Contains(s[j]))
                        levels.Add(s[j]);
            Levels = levels;
            // With fewer or more than two measurements, only Names, Subjects and Levels are set;
            // Counts and Table stay null.
            if (names.Count != 2)
                return;
            // Square over all the levels, so a category taken by only one measurement still gets a
            // row and a column and the diagonal stays agreement. In the example above, counts[0,1]
            // is 1 and counts[1,1] is 1.
            var counts = new double[levels.Count, levels.Count];
            foreach (var s in subjects)
                counts[levels.IndexOf(s[0]), levels.IndexOf(s[1])]++;
            Counts = counts;
            var rows = new Dimension<string>("Rows");
            var columns = new Dimension<string>("Columns");
            foreach (string level in levels)
            {
                rows.Add(level);
                columns.Add(level);
            }
            // The row and column titles come from the first and second measurements' quantities.
            Table = new ContingencyTable(counts, rows, columns, quantities[0].FullName, quantities[1].FullName);
        }

        internal IList<string> Names { get; private set; }
        internal IList<string[]> Subjects { get; private set; }
        internal IList<string> Levels { get; private set; }
        internal double[,] Counts { get; private set; }
        internal ContingencyTable Table { get; private set; }

        internal int N
        {
            get { return Subjects.Count; }
        }

        internal bool Is2x2
        {
            // True only for two measurements with two categories between them, which is the shape
            // Cells reads.
            get { return Names.Count == 2 && Levels.Count == 2; }
        }

        /// <summary>
        /// The 2×2 table of event against the other category, [[a, b], [c, d]], a the pairs with the
        /// event at both measurements, b at the first only, c at the second only.
        /// </summary>
        internal double[] Cells(int evt, bool reversed)
        {
            // evt must be 0 or 1, an index into Levels, and o is the other index. With reversed
            // set, Counts is read transposed, so b and c swap. Example: Counts [[5,2],[3,10]] with
            // evt 1 gives [10,3,2,5], and reversed gives [10,2,3,5].
            int o = 1 - evt, r0 = reversed ? 1 : 0;
            System.Func<int, int, double> n = (i, j) => r0 == 0 ? Counts[i, j] : Counts[j, i];
            return new[] { n(evt, evt), n(evt, o), n(o, evt), n(o, o) };
        }

        internal static PairedCounts Of(ComparePairsAnalysisController.Analysis analysis)
        {
            var controller = analysis == null ? null : analysis.Controller;
            // Null without an analysis or controller, as later without the variables of the chosen
            // mode.
            if (controller == null)
                return null;
            if (controller.ModelType == ComparePairsAnalysisController.ModelTypes.Unpaired)
            {
                Variable y = controller.Y, x = controller.Factor, block = controller.Block;
                if (y == null || x == null || block == null)
                    return null;
                var xs = new Sample(x).Groups;
                var blocks = new Sample(block).Groups;
                var ys = new Sample(y).Groups;
                var names = Enumerable.Range(0, xs.Count).Select(i => xs.GetLevel(i).ToString()).ToList();
                var bySubject = new Dictionary<int, string[]>();
                var order = new List<int>();
                // Skips cases excluded by any of the three variables, and cases missing any of
                // their values.
                foreach (Cursor c in y.Dataset.Hierarchy.Cursors.ExcludeAny(y.ExcludedCases, x.ExcludedCases, block.ExcludedCases))
                {
                    if (y.Values.IsMissing(c) || x.Values.IsMissing(c) || block.Values.IsMissing(c))
                        continue;
                    int s = blocks.IndexOf(block.Values, c);
                    string[] row;
                    if (!bySubject.TryGetValue(s, out row))
                    {
                        bySubject.Add(s, row = new string[xs.Count]);
                        order.Add(s);
                    }
                    int j = xs.IndexOf(x.Values, c);
                    // Only a subject's first value at each level is kept; later duplicates are
                    // ignored.
                    if (row[j] == null)
                        row[j] = ys.GetLevel(ys.IndexOf(y.Values, c)).ToString();
                }
                // Each measurement's quantity is named by the response and the level, for example
                // "Score (Before)". Subjects lacking a level are dropped, and the rest keep the
                // order of their first case.
                return new PairedCounts(names, names.Select(n => new Quantity { Name = y + " (" + n + ")" }).ToList(),
                    order.Select(s => bySubject[s]).Where(r => r.All(v => v != null)).ToList());
            }
            var variables = controller.Responses;
            if (variables.Count < 2)
                return null;
            var groups = variables.Select(v => new Sample(v).Groups).ToList();
            var subjects = new List<string[]>();
            // A case counts only when every response has a value and none excludes it. Each label
            // comes from that variable's own groups.
            foreach (Cursor c in variables[0].Dataset.Hierarchy.Cursors)
                if (variables.All(v => !v.Values.IsMissing(c) && !v.ExcludedCases.Contains(c)))
                    subjects.Add(variables.Select((v, j) => groups[j].GetLevel(groups[j].IndexOf(v.Values, c)).ToString()).ToArray());
            return new PairedCounts(variables.Select(v => v.ToString()).ToList(), variables.Select(v => v.Values.Quantity).ToList(), subjects);
        }
    }
}
