using System.Collections.Generic;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.ProcessControl
{
    /// <summary>
    /// The run rules of a control chart, as the task pane's grid lists them (the task persists its
    /// rules as a list).
    /// </summary>
    [Persist]
    public class RulesList : List<Rule>
    {
        public RulesList()
        {
        }

        public RulesList(IEnumerable<Rule> rules) : base(rules)
        {
        }
    }
}
