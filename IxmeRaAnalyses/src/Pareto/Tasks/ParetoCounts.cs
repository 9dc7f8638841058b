using System.Linq;
using IxmeRa.Core;

namespace IxmeRa.Analyses.Pareto.Tasks
{
    /// <summary>
    /// The counts a Pareto analysis rests on: each case counted under its Y category and its
    /// stratum, once or by its Frequency value; a case with Y, a factor or the frequency missing
    /// or excluded is left out. The strata are the combinations of the levels of X and X2 (X2 major:
    /// stratum i2 * XLevels.Count + i); one stratum, "All", without factors.
    /// </summary>
    internal class ParetoCounts
    {
        /// <summary>
        /// Y's categories present in the data, in the variable's order.
        /// </summary>
        public readonly Dimension Categories;
        public readonly Dimension XLevels, X2Levels;
        /// <summary>
        /// [stratum, category]
        /// </summary>
        public readonly double[,] Counts;

        public ParetoCounts(Variable y, Variable x, Variable x2, Variable frequency)
        {
            Categories = new Sample(y).Groups;
            XLevels = x == null ? null : new Sample(x).Groups;
            X2Levels = x2 == null ? null : new Sample(x2).Groups;
            int nx = XLevels == null ? 1 : XLevels.Count, nx2 = X2Levels == null ? 1 : X2Levels.Count;
            Counts = new double[nx * nx2, Categories.Count];
            IValues<double> weights = frequency == null ? null : (IValues<double>)frequency.Values;
            foreach (Cursor c in y.Dataset.Hierarchy.Cursors)
            {
                int j = Level(Categories, y, c), i = Level(XLevels, x, c), i2 = Level(X2Levels, x2, c);
                double weight = weights == null ? 1 : frequency.ExcludedCases.Contains(c) ? double.NaN : weights[c];
                if (j >= 0 && i >= 0 && i2 >= 0 && !double.IsNaN(weight))
                    Counts[i2 * nx + i, j] += weight;
            }
        }

        private static int Level(Dimension levels, Variable variable, Cursor c)
        {
            if (variable == null)
                return 0;
            return variable.Values.IsMissing(c) || variable.ExcludedCases.Contains(c) ? -1 : levels.IndexOf(variable.Values, c);
        }

        public int Strata
        {
            get { return Counts.GetLength(0); }
        }

        public double N
        {
            get { return Counts.Cast<double>().Sum(); }
        }

        /// <summary>
        /// The stratum with X level i and X2 level i2 (0 for an absent factor); -1 for none.
        /// </summary>
        public int Stratum(int i, int i2)
        {
            return i < 0 || i2 < 0 ? -1 : i2 * (XLevels == null ? 1 : XLevels.Count) + i;
        }

        /// <summary>
        /// The stratum's levels, e.g. "A" or "A, Night"; "All" without factors.
        /// </summary>
        public string StratumLabel(int s)
        {
            int nx = XLevels == null ? 1 : XLevels.Count;
            var levels = new[] { XLevels == null ? null : XLevels.GetLevel(s % nx), X2Levels == null ? null : X2Levels.GetLevel(s / nx) };
            return XLevels == null && X2Levels == null ? "All" : string.Join(", ", levels.Where(l => l != null));
        }

        /// <summary>
        /// The index of the level named name, -1 when there is none.
        /// </summary>
        public static int IndexOf(Dimension levels, string name)
        {
            for (int i = 0; levels != null && name != null && i < levels.Count; i++)
                if (levels.GetLevel(i).ToString() == name)
                    return i;
            return -1;
        }
    }
}
