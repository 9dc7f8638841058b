using System;
using System.Collections.Generic;
using System.Globalization;
using IxmeRa.Core;

namespace IxmeRa.Analyses.MSA.Tasks.Quantitative
{
    /// <summary>
    /// The results of one level of By (a sample or concentration; all the data without By): each
    /// non-missing result of the Y columns (replicate columns are results of the same row) with the
    /// levels of the model's factors (outermost first), and the level's assigned value (By2's value,
    /// or By's own value when By holds the known values; NaN when unknown).
    /// </summary>
    internal class MeasurementData
    {
        public string Level;
        public double AssignedValue = double.NaN;
        public readonly List<double> Y = new List<double>();
        public readonly List<string[]> Keys = new List<string[]>();
        /// <summary>
        /// Each result's place among all the results read (rows in order, then Y columns).
        /// </summary>
        public readonly List<int> Ids = new List<int>();

        /// <summary>
        /// The levels' results, less the outliers found when the outlier task excludes them.
        /// </summary>
        public static List<MeasurementData> Levels(MeasurementSystemAnalysisController c)
        {
            List<MeasurementData> levels = Levels(c, true);
            var analysis = (MeasurementSystemAnalysisController.Analysis)c._Analyses[0];
            DescriptivesTask descriptives = analysis.QuantitativeAnalysis == null ? null : analysis.QuantitativeAnalysis.Descriptives;
            if (descriptives == null || descriptives.IdentifyOutliers == null || !descriptives.IdentifyOutliers.ExcludeOutliers)
                return levels;
            HashSet<int> outliers = descriptives.IdentifyOutliers.OutlierIds;
            foreach (MeasurementData level in levels)
                for (int i = level.Y.Count - 1; i >= 0; i--)
                    if (outliers.Contains(level.Ids[i]))
                    {
                        level.Y.RemoveAt(i);
                        level.Keys.RemoveAt(i);
                        level.Ids.RemoveAt(i);
                    }
            return levels;
        }

        internal static List<MeasurementData> Levels(MeasurementSystemAnalysisController c, bool withOutliers)
        {
            Variable[] factors = c.Factors;
            Dimension byLevels = c.By == null ? null : new Sample(c.By).Groups;
            Dimension by2Levels = c.By2 == null ? null : new Sample(c.By2).Groups;
            var factorLevels = Array.ConvertAll(factors, f => f == null ? null : new Sample(f).Groups);
            var levels = new List<MeasurementData>();
            for (int b = 0; b < (byLevels == null ? 1 : byLevels.Count); b++)
                levels.Add(new MeasurementData { Level = byLevels == null ? "All" : Convert.ToString(byLevels.GetLevel(b), CultureInfo.InvariantCulture) });
            if (c.Y == null)
                return levels;
            // Values are read from their source on first use; the rows are known after that.
            foreach (Variable y in c.Y)
                if (y.Values == null)
                    return levels;
            int id = 0;
            foreach (Cursor cursor in c.Y.Dataset.Hierarchy.Cursors)
            {
                int b = 0;
                if (byLevels != null)
                {
                    if (c.By.Values.IsMissing(cursor) || c.By.ExcludedCases.Contains(cursor))
                        continue;
                    b = byLevels.IndexOf(c.By.Values, cursor);
                }
                string[] keys = new string[factors.Length];
                bool missing = false;
                for (int i = 0; i < factors.Length && !missing; i++)
                {
                    missing = factors[i] == null || factors[i].Values.IsMissing(cursor) || factors[i].ExcludedCases.Contains(cursor);
                    if (!missing)
                        keys[i] = Convert.ToString(factorLevels[i].GetLevel(factorLevels[i].IndexOf(factors[i].Values, cursor)), CultureInfo.InvariantCulture);
                }
                if (missing)
                    continue;
                MeasurementData level = levels[b];
                if (double.IsNaN(level.AssignedValue))
                {
                    if (by2Levels != null && !c.By2.Values.IsMissing(cursor) && !c.By2.ExcludedCases.Contains(cursor))
                        level.AssignedValue = Number(by2Levels.GetLevel(by2Levels.IndexOf(c.By2.Values, cursor)));
                    else if (by2Levels == null && byLevels != null && c.ByValue == MeasurementSystemAnalysisController.ByValues.Known)
                        level.AssignedValue = Number(byLevels.GetLevel(b));
                }
                foreach (Variable y in c.Y)
                {
                    id++;
                    if (y.Values.IsMissing(cursor) || y.ExcludedCases.Contains(cursor))
                        continue;
                    double v = ((IValues<double>)y.Values)[cursor];
                    if (double.IsNaN(v))
                        continue;
                    level.Y.Add(v);
                    level.Keys.Add(keys);
                    level.Ids.Add(id);
                }
            }
            return levels;
        }

        private static double Number(object level)
        {
            if (level is double)
                return (double)level;
            double v;
            return double.TryParse(Convert.ToString(level, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : double.NaN;
        }

        public double Mean
        {
            get
            {
                double s = 0;
                foreach (double v in Y)
                    s += v;
                return s / Y.Count;
            }
        }
    }
}
