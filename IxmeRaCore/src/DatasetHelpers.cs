/*
 * Builds single-variable Samples from literal values, writing each value to the case whose index
 * equals its array position in a new or supplied TemporaryDataset.
 */
#region Using Directives


using IxmeRa.Stdlib;

#endregion

namespace IxmeRa.Core
{
    /// <summary>
    /// DatasetHelpers
    /// </summary>
    public static class DatasetHelpers
    {
        /// <summary>
        /// Creates a sample.
        /// </summary>
        /// <param name="values">The values.</param>
        public static Sample CreateSample(params double[] values)
        {
            return CreateSample(new TemporaryDataset(""), values);
        }

        /// <summary>
        /// Creates a sample.
        /// </summary>
        /// <param name="values">The values.</param>
        public static Sample CreateSample(TemporaryDataset ds, params double[] values)
        {
            // The variable is named X, ratio-scaled and given the general format.
            Variable v = ds.Add(new Variable { Values = new Values<double>(ds.Hierarchy) { Scale = MeasurementScale.Ratio, Quantity = new Quantity { Name = "X", Format = Format.General } } });
            // N is set to the value count before the writes, which address cases 0 to Length - 1
            // by raw index.
            ds.N = values.Length;
            for (int i = 0; i < values.Length; i++)
                ((IValues<double>)v.Values)[(CursorIndex)i] = values[i];
            return new Sample(v);
        }


        public static Sample CreateSampleOrdinal(params Coding[] values)
        {
            TemporaryDataset ds = new TemporaryDataset("");
            // Ordinal scale with Coding values; no Format is set here.
            Variable v = ds.Add(new Variable { Values = new Values<Coding>(ds.Hierarchy) { Scale = MeasurementScale.Ordinal, Quantity = new Quantity { Name = "X" } } });
            ds.N = values.Length;
            for (int i = 0; i < values.Length; i++)
                ((IValues<Coding>)v.Values)[(CursorIndex)i] = values[i];
            return new Sample(v);
        }
    }
}
