using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Core
{
    /// <summary>
    /// A dataset built in memory for a computation, with no source behind it: its values are the
    /// ones written to it.
    /// </summary>
    [Persist]
    public class TemporaryDataset : Dataset
    {
        public TemporaryDataset(string name)
            : base(name)
        {
        }

        protected TemporaryDataset(PersistentStorage ps)
            : base(ps)
        {
        }
    }
}
