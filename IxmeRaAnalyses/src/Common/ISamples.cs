using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core;

namespace IxmeRa.Analyses.Common
{
    /// <summary>
    /// What an analysis' task gives the Common plot, test and transform tasks it holds: the data
    /// they plot, test or transform. See UnivariatePlotTask.cs for the contract.
    /// </summary>
    public interface ISamples
    {
        /// <summary>
        /// One sample per cell, group or phase, in the order shown, each without missing values
        /// (built over the cases where the variable has a value). Empty when there is nothing to
        /// show yet (e.g. no variable chosen): the plots are then null, which hides them.
        /// </summary>
        IList<Sample> Samples { get; }

        /// <summary>
        /// The label of each sample (e.g. the group's level), in the order of Samples; null to
        /// label each by its quantity's name.
        /// </summary>
        IList<string> SampleLabels { get; }

        /// <summary>
        /// A categorical sample over the same cases whose levels colour and mark the observations
        /// of the dot and normal plots; null for none.
        /// </summary>
        Sample StyleBy { get; }
    }

    /// <summary>
    /// The ISamples a Common task reads: the part that holds it.
    /// </summary>
    internal static class SampleSource
    {
        internal static ISamples Of(AnalysisPart task)
        {
            var source = task.Owner as ISamples;
            if (source == null)
                throw new InvalidOperationException(string.Format("{0} is held by {1}, which does not implement ISamples.",
                    task.GetType().Name, task.Owner == null ? "nothing" : task.Owner.GetType().Name));
            return source;
        }

        internal static string Label(ISamples source, int i)
        {
            return source.SampleLabels != null ? source.SampleLabels[i] : source.Samples[i].ToString();
        }

        /// <summary>
        /// The case labels for the labelled points: the dataset's label variable, else the
        /// variable holding the sample's values (points then show their value).
        /// </summary>
        internal static Variable CaseLabels(AnalysisPart task, Sample sample)
        {
            var dataset = task.Dataset;
            if (dataset == null)
                return null;
            if (dataset.Labels != null)
                return dataset.Labels;
            foreach (Variable variable in dataset.Variables)
                if (ReferenceEquals(variable.Values, sample.Values))
                    return variable;
            return null;
        }

        /// <summary>
        /// The chosen quantiles of each sample: [sample, quantile].
        /// </summary>
        internal static double[,] QuantileMatrix(IList<Sample> samples, IxmeRa.Core.Statistics.Quantiles.PreDefinedQuantiles which)
        {
            var quantiles = samples.Select(s => new IxmeRa.Core.Statistics.Quantiles(which, s).Quantile).ToList();
            int k = quantiles.Count == 0 ? 0 : quantiles[0].Count;
            var matrix = new double[quantiles.Count, k];
            for (int i = 0; i < quantiles.Count; ++i)
                for (int j = 0; j < k; ++j)
                    matrix[i, j] = quantiles[i][j].Value;
            return matrix;
        }
    }
}
