using System;
using IxmeRa.Services;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses
{
    /// <summary>
    /// A study: an analysis controller kept on its own worksheet, with its own task pane.
    /// </summary>
    [Persist]
    public class Study
    {
        [PersistMember("AnalysisController")]
        private AnalysisController _analysisController;

        private bool _modified;

        protected Study()
        {
        }

        public Study(AnalysisController analysisController)
        {
            _analysisController = analysisController;
        }

        public event EventHandler ModifiedChanged;

        public AnalysisController AnalysisController
        {
            get { return _analysisController; }
        }

        /// <summary>
        /// The licence features its analyses need.
        /// </summary>
        public Licence.Features LicenceRequired
        {
            get { return _analysisController == null ? Licence.Features.None : _analysisController.LicenceRequired; }
        }

        /// <summary>
        /// The study changed since it was last saved; setting it raises ModifiedChanged.
        /// </summary>
        public bool Modified
        {
            get { return _modified; }
            set
            {
                if (_modified != value)
                {
                    _modified = value;
                    if (ModifiedChanged != null)
                        ModifiedChanged(this, EventArgs.Empty);
                }
            }
        }
    }
}
