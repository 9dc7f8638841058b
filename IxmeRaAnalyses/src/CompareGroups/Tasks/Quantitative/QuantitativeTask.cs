using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core;
using IxmeRa.Statistics;

namespace IxmeRa.Analyses.CompareGroups.Tasks.Quantitative
{
    /// <summary>
    /// Base of the quantitative tasks: the groups they compare, one sample of Y per level of X
    /// (Common.ISamples for the plot and normality tasks they hold).
    /// </summary>
    public abstract class QuantitativeTask : IxmeRa.Analyses.Analysis.Task, Common.ISamples
    {
        internal CompareGroupsAnalysisController Controller
        {
            get { return ((CompareGroupsAnalysisController.Analysis)Analysis)?.Controller; }
        }

        internal YbyXModel Model
        {
            get { return ((CompareGroupsAnalysisController.Analysis)Analysis)?._model; }
        }

        public IList<Sample> Samples
        {
            get { return Model == null ? new Sample[0] : Model.Samples; }
        }

        public IList<string> SampleLabels
        {
            get { return Model == null ? null : Model.Names; }
        }

        public Sample StyleBy
        {
            get
            {
                var controller = Controller;
                return controller != null && controller.ShowStyleBy && controller.StyleBy != null ? new Sample(controller.StyleBy) : null;
            }
        }

        /// <summary>
        /// The groups' values.
        /// </summary>
        internal double[][] Groups
        {
            get { return Cached(() => Samples.Select(s => s.Iterator.ToArray()).ToArray()); }
        }

        /// <summary>
        /// The two groups a two-sample task compares, first and second unless reversed.
        /// </summary>
        internal double[][] Pair(bool reversed)
        {
            var groups = Groups;
            return reversed ? new[] { groups[1], groups[0] } : new[] { groups[0], groups[1] };
        }

        internal void CheckTwoGroups(string task)
        {
            if (Model.XDimension.Count != 2)
                throw new IxmeRa.Stdlib.PropertyException(Controller, "X", new System.Exception(string.Format(
                    "The {0} compares 2 groups, but '{1}' has {2}: choose a variable with 2 levels or a k-sample test.", task, Model.X, Model.XDimension.Count)));
        }

        internal void CheckGroupSize(int minimum, string task)
        {
            for (int i = 0; i < Groups.Length; ++i)
                if (Groups[i].Length < minimum)
                    throw new IxmeRa.Stdlib.PropertyException(Controller, "Y", new System.Exception(string.Format(
                        "The {0} needs at least {1} observations in each group, but '{2}' has {3}.", task, minimum, Model.Names[i], Groups[i].Length)));
        }
    }

    /// <summary>
    /// The comparison of a two-group estimate: the first group against the second or reversed,
    /// as the Difference / Ratio dropdowns offer it (X0 − X1).
    /// </summary>
    public class GroupComparison
    {
        public GroupComparison(string x0, string x1, bool reversed)
        {
            X0 = x0;
            X1 = x1;
            Reversed = reversed;
        }

        public string X0 { get; private set; }
        public string X1 { get; private set; }
        public bool Reversed { get; private set; }

        public override bool Equals(object obj)
        {
            var other = obj as GroupComparison;
            return other != null && other.X0 == X0 && other.X1 == X1;
        }

        public override int GetHashCode()
        {
            return (X0 ?? "").GetHashCode() ^ (X1 ?? "").GetHashCode();
        }

        public override string ToString()
        {
            return X0 + " − " + X1;
        }

        /// <summary>
        /// Both orders of the first two groups; empty without two groups.
        /// </summary>
        internal static IList<GroupComparison> Of(YbyXModel model)
        {
            if (model == null || model.Names.Count < 2)
                return new GroupComparison[0];
            return new[] { new GroupComparison(model.Names[0], model.Names[1], false), new GroupComparison(model.Names[1], model.Names[0], true) };
        }
    }
}
