using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core;

namespace IxmeRa.Analyses.ProcessControl
{
    /// <summary>
    /// The model as the report names it: Y, the subgroup variable X (Id), the phases.
    /// </summary>
    public class ProcessModel
    {
        readonly ProcessControlAnalysisController _controller;

        internal ProcessModel(ProcessControlAnalysisController controller)
        {
            _controller = controller;
        }

        public Variable Y { get { return _controller.Y; } }
        public Variable X { get { return _controller.Id; } }
        public Variable PhaseValues { get { return _controller.Phase; } }
        public bool HasPhases { get { return _controller.Phase != null; } }
        public string PhaseQuantityName { get { return HasPhases ? _controller.Phase.Quantity.FullName : null; } }

        /// <summary>
        /// The phases in time order; one unlabelled phase without a phase variable.
        /// </summary>
        public List<Phase> Phases
        {
            get { return _controller.TheAnalysis.Data.Phases; }
        }

        public override string ToString()
        {
            return HasPhases ? Y.Quantity.FullName + " by " + PhaseQuantityName : Y.Quantity.FullName;
        }
    }

    /// <summary>
    /// A phase (stage) of the process: a run of cases with the same Phase value.
    /// </summary>
    public class Phase
    {
        public int Index;
        public string Label;
        public Quantity Quantity;

        public string Name
        {
            get { return Label; }
        }

        public override string ToString()
        {
            return Label ?? "";
        }
    }

    /// <summary>
    /// A subgroup (an individual observation, or an attribute sample) in time order.
    /// </summary>
    public class Subgroup
    {
        public int Index;
        public string Label;
        public Phase Phase;
        public double[] Values;
        internal Cursor[] Cases;
        /// <summary>
        /// Attribute samples: the count (nonconforming units or nonconformities) and the sample size.
        /// </summary>
        public double Count, Size;

        public double Mean { get { return Values.Average(); } }
        public double Range { get { return Values.Max() - Values.Min(); } }

        public double SD { get { return new IxmeRa.Core.Statistics.SampleMoments(Values).SD; } }
    }

    /// <summary>
    /// The process data as the controller's roles arrange it: cases in the dataset's order with Y
    /// (and the size, phase and Id used) present; individual observations, subgroups of ConstantSize
    /// consecutive observations (an incomplete last subgroup of a phase is left out) or runs of equal
    /// Id values, or attribute samples; a new phase at each change of the Phase value.
    /// </summary>
    internal class ProcessData
    {
        public readonly List<Phase> Phases = new List<Phase>();
        public readonly List<Subgroup> Subgroups = new List<Subgroup>();

        /// <summary>
        /// Y over the cases charted, one sample per phase.
        /// </summary>
        public readonly List<Sample> Samples = new List<Sample>();

        public ProcessData(ProcessControlAnalysisController c)
        {
            if (c.Y == null)
                return;
            var y = (IValues<double>)c.Y.Values;
            var size = c.ModelType == ProcessControlAnalysisController.ModelTypes.Attribute && c.SampleSize == ProcessControlAnalysisController.SampleSizes.Variable && c.VariableSize != null
                ? (IValues<double>)c.VariableSize.Values : null;
            Dimension phases = c.Phase == null ? null : new Sample(c.Phase).Groups;
            Dimension ids = c.Id == null ? null : new Sample(c.Id).Groups;
            bool byId = c.ModelType == ProcessControlAnalysisController.ModelTypes.Subgroups && c.SampleSize == ProcessControlAnalysisController.SampleSizes.Variable;
            int n = c.ModelType == ProcessControlAnalysisController.ModelTypes.Subgroups && !byId ? System.Math.Max(1, c.ConstantSize) : 1;

            Phase phase = null;
            string id = null;
            var values = new List<double>();
            var cases = new List<Cursor>();
            foreach (Cursor cursor in c.Dataset.Hierarchy.Cursors.ExcludeAny(c.Y.ExcludedCases, size == null ? null : c.VariableSize.ExcludedCases, phases == null ? null : c.Phase.ExcludedCases, byId ? c.Id.ExcludedCases : null))
            {
                if (c.Y.Values.IsMissing(cursor) || size != null && (c.VariableSize.Values.IsMissing(cursor) || size[cursor] <= 0)
                    || phases != null && c.Phase.Values.IsMissing(cursor) || byId && c.Id.Values.IsMissing(cursor))
                    continue;
                string phaseLabel = phases == null ? null : phases.GetLevel(phases.IndexOf(c.Phase.Values, cursor)).ToString();
                string caseId = ids == null || c.Id.Values.IsMissing(cursor) || c.Id.ExcludedCases.Contains(cursor) ? null : ids.GetLevel(ids.IndexOf(c.Id.Values, cursor)).ToString();
                bool newPhase = phase == null || phases != null && phaseLabel != phase.Label;
                if (newPhase || (byId ? caseId != id : values.Count == n))
                {
                    if (byId || values.Count == n)
                        Add(phase, values, cases, id);
                    values.Clear();
                    cases.Clear();
                }
                if (newPhase)
                {
                    phase = new Phase { Index = Phases.Count, Label = phaseLabel, Quantity = c.Phase == null ? null : c.Phase.Quantity };
                    Phases.Add(phase);
                }
                values.Add(y[cursor]);
                cases.Add(cursor);
                id = caseId;
                if (c.ModelType == ProcessControlAnalysisController.ModelTypes.Attribute)
                {
                    Add(phase, values, cases, id);
                    Subgroups[Subgroups.Count - 1].Count = y[cursor];
                    Subgroups[Subgroups.Count - 1].Size = size != null ? size[cursor] : c.ConstantSize;
                    values.Clear();
                    cases.Clear();
                }
            }
            if (values.Count > 0 && (byId || values.Count == n))
                Add(phase, values, cases, id);
            if (Phases.Count == 0)
                Phases.Add(new Phase());
            foreach (Phase p in Phases)
            {
                var phaseCases = new HashSet<Cursor>(Subgroups.Where(s => s.Phase == p).SelectMany(s => s.Cases));
                Samples.Add(new Sample(c.Y.Values, c.Dataset.Hierarchy.Cursors.Where(x => phaseCases.Contains(x))));
            }
        }

        void Add(Phase phase, List<double> values, List<Cursor> cases, string id)
        {
            if (values.Count == 0)
                return;
            Subgroups.Add(new Subgroup { Index = Subgroups.Count, Phase = phase, Values = values.ToArray(), Cases = cases.ToArray(), Label = id ?? (Subgroups.Count + 1).ToString() });
        }
    }
}
