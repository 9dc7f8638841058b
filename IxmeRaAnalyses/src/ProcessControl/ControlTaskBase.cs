using System.Collections.Generic;
using System.Linq;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.ProcessControl
{
    /// <summary>
    /// The process parameters of a phase as the report shows them: estimated or known.
    /// </summary>
    public class ProcessParameters
    {
        public double Mean = double.NaN, Sigma = double.NaN;
        public string MeanType, SigmaType;

        /// <summary>
        /// Attribute charts: the proportion nonconforming or the mean count.
        /// </summary>
        public double Parameter
        {
            get { return Mean; }
        }

        public string ParameterType
        {
            get { return MeanType; }
        }
    }

    /// <summary>
    /// A row of the process parameters table.
    /// </summary>
    public class PhaseParameters
    {
        public Phase Phase;
        public ProcessParameters Parameters;
    }

    /// <summary>
    /// What the variable and attribute control tasks share: the process parameters, estimated for
    /// each phase (Vary) or once from the first phase (Constant: later phases are judged by the
    /// first), or known (ProcessParameter1 the mean, proportion or mean count; ProcessParameter2
    /// the sigma; by phase in ProcessParameterList when they vary).
    /// </summary>
    public abstract class ControlTaskBase : IxmeRa.Analyses.Analysis.Task
    {
        [PersistMember("ShowProcessParameters")]
        private bool _showProcessParameters = true;

        [PersistMember("ShowProcessControlStatistics")]
        private bool _showProcessControlStatistics = true;

        [PersistMember("KnownProcessParameters")]
        private bool _knownProcessParameters;

        [PersistMember("ProcessParameterType")]
        private ProcessParameterTypes _processParameterType = ProcessParameterTypes.Vary;

        [PersistMember("ProcessParameter1")]
        private double _processParameter1 = double.NaN;

        [PersistMember("ProcessParameter2")]
        private double _processParameter2 = double.NaN;

        [PersistMember("ProcessParameterList")]
        private List<_ProcessParameters> _processParameterList = new List<_ProcessParameters>();

        private _ProcessParameterList _processParameterRows;

        public bool ShowProcessParameters
        {
            get { return _showProcessParameters; }
            set { SetOption(ref _showProcessParameters, value); }
        }

        public bool ShowProcessControlStatistics
        {
            get { return _showProcessControlStatistics; }
            set { SetOption(ref _showProcessControlStatistics, value); }
        }

        public bool KnownProcessParameters
        {
            get { return _knownProcessParameters; }
            set { SetOption(ref _knownProcessParameters, value); }
        }

        public ProcessParameterTypes ProcessParameterType
        {
            get { return _processParameterType; }
            set { SetOption(ref _processParameterType, value); }
        }

        public double ProcessParameter1
        {
            get { return _processParameter1; }
            set { SetOption(ref _processParameter1, value); }
        }

        public double ProcessParameter2
        {
            get { return _processParameter2; }
            set { SetOption(ref _processParameter2, value); }
        }

        /// <summary>
        /// A row for each phase of the data (rows are added for new phases).
        /// </summary>
        public _ProcessParameterList ProcessParameterList
        {
            get
            {
                foreach (Phase phase in Data.Phases)
                    if (phase.Label != null && !_processParameterList.Any(p => p.PhaseLabel == phase.Label))
                    {
                        _processParameterList.Add(new _ProcessParameters { PhaseLabel = phase.Label });
                        _processParameterRows = null;
                    }
                if (_processParameterRows == null)
                {
                    _processParameterRows = new _ProcessParameterList(_processParameterList);
                    foreach (_ProcessParameters row in _processParameterList)
                    {
                        row.PropertyChanged -= RowChanged;
                        row.PropertyChanged += RowChanged;
                    }
                }
                return _processParameterRows;
            }
            set
            {
                _processParameterRows = null;
                SetOption(ref _processParameterList, value == null ? new List<_ProcessParameters>() : new List<_ProcessParameters>(value));
            }
        }

        void RowChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            OptionChanged();
        }

        internal ProcessControlAnalysisController.Analysis TheAnalysis
        {
            get { return (ProcessControlAnalysisController.Analysis)Analysis; }
        }

        internal ProcessData Data
        {
            get { return TheAnalysis.Data; }
        }

        /// <summary>
        /// The parameters of each phase (in Data.Phases' order), from estimate(subgroups).
        /// </summary>
        internal List<ProcessParameters> Parameters(System.Func<List<Subgroup>, ProcessParameters> estimate)
        {
            // One snapshot of the data: reading it may load the values, which drops the caches.
            ProcessData data = Data;
            var result = new List<ProcessParameters>();
            ProcessParameters first = null;
            foreach (Phase phase in data.Phases)
            {
                ProcessParameters p = first != null && ProcessParameterType == ProcessParameterTypes.Constant ? first
                    : estimate(data.Subgroups.Where(s => s.Phase.Index == phase.Index).ToList());
                first = first ?? p;
                if (KnownProcessParameters)
                {
                    _ProcessParameters known = ProcessParameterType == ProcessParameterTypes.Vary && phase.Label != null
                        ? ProcessParameterList.FirstOrDefault(r => r.PhaseLabel == phase.Label) : null;
                    double mean = known != null && !double.IsNaN(known.ProcessParameter1) ? known.ProcessParameter1 : ProcessParameter1;
                    double sigma = known != null && !double.IsNaN(known.ProcessParameter2) ? known.ProcessParameter2 : ProcessParameter2;
                    p = new ProcessParameters
                    {
                        Mean = double.IsNaN(mean) ? p.Mean : mean,
                        MeanType = double.IsNaN(mean) ? p.MeanType : "Known",
                        Sigma = double.IsNaN(sigma) ? p.Sigma : sigma,
                        SigmaType = double.IsNaN(sigma) ? p.SigmaType : "Known"
                    };
                }
                result.Add(p);
            }
            return result;
        }

        /// <summary>
        /// The parameters of each phase, by Phase.Index.
        /// </summary>
        internal abstract List<ProcessParameters> PhaseParameterValues { get; }

        public List<PhaseParameters> IterateProcessParameters
        {
            get
            {
                return Cached(() => Data.Phases.Select((phase, i) => new PhaseParameters { Phase = phase, Parameters = PhaseParameterValues[i] }).ToList());
            }
        }
    }
}
