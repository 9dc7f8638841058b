using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core;

namespace IxmeRa.Analyses.Correlation
{
    /// <summary>
    /// The variables of a Correlation analysis with their values: Samples on the cases where every
    /// variable has a value (listwise), and each pair of variables (Pairs, in the order (0,1),
    /// (0,2), ..., (1,2), ...) on the cases where both have one (pairwise) or the listwise cases.
    /// </summary>
    public class CorrelationModel
    {
        internal CorrelationModel(IList<Variable> variables, bool pairwise)
        {
            Variables = variables;
            Names = variables.Select(v => v.ToString()).ToList();
            var cursors = variables[0].Dataset.Hierarchy.Cursors.Where(c => variables.All(v => !v.Values.IsMissing(c) && !v.ExcludedCases.Contains(c)));
            Cursors = cursors.ToList();
            Samples = variables.Select(v => new Sample(v.Values, cursors)).ToList();
            Pairs = new List<Pair>();
            for (int i = 0; i < variables.Count; i++)
                for (int j = i + 1; j < variables.Count; j++)
                    Pairs.Add(pairwise ? new Pair(variables[i], variables[j]) : new Pair(Names[i], Names[j], Values(Samples[i]), Values(Samples[j])));
        }

        public IList<Variable> Variables { get; private set; }

        public List<string> Names { get; private set; }

        public List<Sample> Samples { get; private set; }

        /// <summary>
        /// The cases of Samples, in their order.
        /// </summary>
        public List<Cursor> Cursors { get; private set; }

        public List<Pair> Pairs { get; private set; }

        /// <summary>
        /// The number of cases with every value.
        /// </summary>
        public int N
        {
            get { return Values(Samples[0]).Length; }
        }

        public override string ToString()
        {
            return string.Join(", ", Names);
        }

        public Pair PairOf(int i, int j)
        {
            if (i > j)
            {
                int t = i;
                i = j;
                j = t;
            }
            int k = Variables.Count;
            return Pairs[i * k - i * (i + 1) / 2 + (j - i - 1)];
        }

        internal static double[] Values(Sample sample)
        {
            return sample.Iterator.ToArray();
        }

        /// <summary>
        /// Two variables' values on the same cases (X the first variable, Y the second).
        /// </summary>
        public class Pair
        {
            internal Pair(string xName, string yName, double[] x, double[] y)
            {
                Name = string.Format("{0} with {1}", yName, xName);
                X = x;
                Y = y;
            }

            internal Pair(Variable x, Variable y)
                : this(x.ToString(), y.ToString(), null, null)
            {
                var cursors = x.Dataset.Hierarchy.Cursors.ExcludeAny(x.ExcludedCases, y.ExcludedCases).Where(c => !x.Values.IsMissing(c) && !y.Values.IsMissing(c));
                X = Values(new Sample(x.Values, cursors));
                Y = Values(new Sample(y.Values, cursors));
            }

            public string Name { get; private set; }

            public double[] X { get; private set; }

            public double[] Y { get; private set; }
        }
    }
}
