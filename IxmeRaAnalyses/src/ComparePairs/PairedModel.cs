using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core;

namespace IxmeRa.Analyses.ComparePairs
{
    /// <summary>
    /// The related samples of a Compare Pairs analysis: k measurements of the same n subjects, as
    /// columns (Ys, or Y0 and Y1) on the cases where every one has a value, or stacked (Y by the
    /// factor X within the subjects of Block) on the subjects measured at every level of X.
    /// Samples[j][i] is subject i's measurement j; Names the measurements (columns or levels).
    /// </summary>
    public class PairedModel
    {
        /// <summary>
        /// Paired columns over the cases where each has a value.
        /// </summary>
        internal PairedModel(IList<Variable> ys)
        {
            var cursors = ys[0].Dataset.Hierarchy.Cursors.Where(c => ys.All(y => !y.Values.IsMissing(c) && !y.ExcludedCases.Contains(c)));
            Samples = ys.Select(y => new Sample(y.Values, cursors)).ToList();
            Names = ys.Select(y => y.ToString()).ToList();
            Y = new Sample(ys[0]);
            XQuantity = new Quantity { Name = "Measurement" };
            Values = Samples.Select(s => s.Iterator.ToArray()).ToArray();
        }

        /// <summary>
        /// Y stacked by the levels of x within the subjects of block: the subjects (in the order
        /// of their first case) measured at every level, a subject's first value at a level kept.
        /// </summary>
        internal PairedModel(Variable y, Variable x, Variable block)
        {
            Y = new Sample(y);
            var levels = new Sample(x).Groups;
            var subjects = new Sample(block).Groups;
            Names = Enumerable.Range(0, levels.Count).Select(i => levels.GetLevel(i).ToString()).ToList();
            XQuantity = x.Values.Quantity;
            var bySubject = new Dictionary<int, double?[]>();
            var order = new List<int>();
            foreach (Cursor c in y.Dataset.Hierarchy.Cursors.ExcludeAny(y.ExcludedCases, x.ExcludedCases, block.ExcludedCases))
            {
                if (y.Values.IsMissing(c) || x.Values.IsMissing(c) || block.Values.IsMissing(c))
                    continue;
                int s = subjects.IndexOf(block.Values, c), j = levels.IndexOf(x.Values, c);
                double?[] row;
                if (!bySubject.TryGetValue(s, out row))
                {
                    bySubject.Add(s, row = new double?[levels.Count]);
                    order.Add(s);
                }
                if (!row[j].HasValue)
                    row[j] = ((IValues<double>)y.Values)[c];
            }
            var complete = order.Select(s => bySubject[s]).Where(r => r.All(v => v.HasValue)).ToList();
            Values = Enumerable.Range(0, levels.Count).Select(j => complete.Select(r => r[j].Value).ToArray()).ToArray();
            Samples = Create(Names, y.Values.Quantity, Values);
        }

        /// <summary>
        /// Samples of values of the same length on a dataset of their own, named names, with the
        /// format of quantity.
        /// </summary>
        internal static IList<Sample> Create(IList<string> names, Quantity quantity, double[][] values)
        {
            var dataset = new TemporaryDataset("");
            var variables = names.Select(name => dataset.Add(new Variable { Values = new Values<double>(dataset.Hierarchy) { Scale = MeasurementScale.Interval, Quantity = new Quantity { Name = name, Format = quantity.Format } } })).ToList();
            dataset.N = values.Length == 0 ? 0 : values[0].Length;
            for (int j = 0; j < variables.Count; j++)
                for (int i = 0; i < values[j].Length; i++)
                    ((IValues<double>)variables[j].Values)[(CursorIndex)i] = values[j][i];
            return variables.Select(v => new Sample(v)).ToList();
        }

        /// <summary>
        /// The first response, whose quantity names and formats the report's values.
        /// </summary>
        public Sample Y { get; private set; }

        public Quantity YQuantity
        {
            get { return Y.Quantity; }
        }

        /// <summary>
        /// What tells the measurements apart: the factor, or "Measurement" for columns.
        /// </summary>
        public Quantity XQuantity { get; private set; }

        /// <summary>
        /// The first and second measurement, the rows and columns of a paired table.
        /// </summary>
        public Quantity RowQuantity
        {
            get { return Samples[0].Quantity; }
        }

        public Quantity ColumnQuantity
        {
            get { return Samples.Count > 1 ? Samples[1].Quantity : null; }
        }

        public IList<Sample> Samples { get; private set; }
        public IList<string> Names { get; private set; }

        /// <summary>
        /// Values[j][i]: subject i's measurement j.
        /// </summary>
        public double[][] Values { get; private set; }

        /// <summary>
        /// The number of subjects measured every time.
        /// </summary>
        public int N
        {
            get { return Values.Length == 0 ? 0 : Values[0].Length; }
        }

        public override string ToString()
        {
            return Names.Count == 2 ? Names[0] + " − " + Names[1] : string.Join(", ", Names);
        }
    }
}
