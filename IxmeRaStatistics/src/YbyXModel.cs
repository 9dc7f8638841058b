using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core;

namespace IxmeRa.Statistics
{
    /// <summary>
    /// A response Y by one factor X over the same cases: X's levels in the data (XDimension; the
    /// task panes offer them, e.g. a control group) and, for each level, the sample of Y on the
    /// cases with that level and both values present. Its text names the model, "Y by X".
    /// For a categorical Y its crosstab has X's levels as rows and Y's as columns.
    /// </summary>
    public class YbyXModel
    {
        public readonly Dimension XDimension;

        public YbyXModel(Variable y, Variable x)
        {
            Y = new Sample(y);
            X = new Sample(x);
            XDimension = X.Groups;
            var cursors = y.Dataset.Hierarchy.Cursors.ExcludeAny(y.ExcludedCases, x.ExcludedCases);
            Samples = Enumerable.Range(0, XDimension.Count)
                .Select(i => new Sample(y.Values, cursors.Where(c => !y.Values.IsMissing(c) && !x.Values.IsMissing(c) && XDimension.IndexOf(x.Values, c) == i)))
                .ToList();
            Grouped = new Sample(y.Values, cursors.Where(c => !y.Values.IsMissing(c) && !x.Values.IsMissing(c)));
            Names = Enumerable.Range(0, XDimension.Count).Select(i => XDimension.GetLevel(i).ToString()).ToList();
        }

        public Sample Y { get; private set; }
        public Sample X { get; private set; }

        /// <summary>
        /// Y on the cases of each level of X, in XDimension's order, without missing values.
        /// </summary>
        public IList<Sample> Samples { get; private set; }

        /// <summary>
        /// Y on the cases of every group (both values present).
        /// </summary>
        public Sample Grouped { get; private set; }

        /// <summary>
        /// The levels of X as text, in XDimension's order.
        /// </summary>
        public IList<string> Names { get; private set; }

        public Quantity RowQuantity
        {
            get { return X.Quantity; }
        }

        public Quantity ColumnQuantity
        {
            get { return Y.Quantity; }
        }

        public override string ToString()
        {
            return Y.Quantity.Name + " by " + X.Quantity.Name;
        }
    }
}
