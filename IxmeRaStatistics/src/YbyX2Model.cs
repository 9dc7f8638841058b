using System.Linq;
using IxmeRa.Core;

namespace IxmeRa.Statistics
{
    /// <summary>
    /// A response Y by up to two factors X and X2 (either may be absent), over the same cases:
    /// the values and the levels each takes in the data (the task panes offer these levels, e.g.
    /// a key plot's X level). Its text names the model, e.g. "Defect by Line, Shift".
    /// </summary>
    public class YbyX2Model
    {
        public readonly IValues YValues, XValues, X2Values;
        public readonly Dimension YDimension, XDimension, X2Dimension;

        public YbyX2Model(Sample y, Sample x, Sample x2)
        {
            YValues = y.Values;
            YDimension = y.Groups;
            XValues = x?.Values;
            XDimension = x?.Groups;
            X2Values = x2?.Values;
            X2Dimension = x2?.Groups;
        }

        /// <summary>
        /// The factors' names, e.g. "Line, Shift"; empty without factors.
        /// </summary>
        public string XNames
        {
            get { return string.Join(", ", new[] { XValues, X2Values }.Where(v => v != null).Select(v => v.Quantity.Name)); }
        }

        public override string ToString()
        {
            return XValues == null && X2Values == null ? YValues.Quantity.Name : YValues.Quantity.Name + " by " + XNames;
        }
    }
}
