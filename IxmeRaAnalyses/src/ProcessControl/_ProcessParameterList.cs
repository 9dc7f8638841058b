using System.Collections.Generic;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.ProcessControl
{
    /// <summary>
    /// The known process parameters of each phase, as the task pane's grid lists them (the task
    /// persists its rows as a list).
    /// </summary>
    [Persist]
    public class _ProcessParameterList : List<_ProcessParameters>
    {
        public _ProcessParameterList()
        {
        }

        public _ProcessParameterList(IEnumerable<_ProcessParameters> rows) : base(rows)
        {
        }
    }
}
