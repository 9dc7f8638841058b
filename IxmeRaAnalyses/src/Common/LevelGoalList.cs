using System.Collections.Generic;
using System.Linq;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.Common
{
    /// <summary>
    /// The rows of a LevelGoals grid (a binding list, so the grid can add and edit rows); its
    /// rows are persisted as Items.
    /// </summary>
    [Persist(Name = "Common.LevelGoalList")]
    public class LevelGoalList : System.ComponentModel.BindingList<LevelGoal>
    {
        [PersistMember("Items")]
        private List<LevelGoal> PersistedItems
        {
            get { return this.ToList(); }
            set
            {
                Clear();
                if (value != null)
                    foreach (LevelGoal level in value)
                        Add(level);
            }
        }
    }
}
