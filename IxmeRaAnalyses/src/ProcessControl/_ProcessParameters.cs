using System.ComponentModel;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.ProcessControl
{
    /// <summary>
    /// The known process parameters of a phase (the task pane's grid row): the mean (or the
    /// attribute chart's proportion or mean count) and the SD; NaN where they are estimated.
    /// </summary>
    [Persist]
    public class _ProcessParameters : INotifyPropertyChanged
    {
        [PersistMember("Phase")]
        public string PhaseLabel;

        [PersistMember("ProcessParameter1")]
        private double _processParameter1 = double.NaN;

        [PersistMember("ProcessParameter2")]
        private double _processParameter2 = double.NaN;

        /// <summary>
        /// An edit in the task pane's grid: the charts compute again.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        public double ProcessParameter1
        {
            get { return _processParameter1; }
            set { _processParameter1 = value; Changed("ProcessParameter1"); }
        }

        public double ProcessParameter2
        {
            get { return _processParameter2; }
            set { _processParameter2 = value; Changed("ProcessParameter2"); }
        }

        void Changed(string property)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(property));
        }

        public Phase By
        {
            get { return new Phase { Label = PhaseLabel }; }
        }
    }
}
