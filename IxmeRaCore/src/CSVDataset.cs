using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Core
{
    /// <summary>
    /// A dataset whose variables come from a comma separated values file. It is registered for
    /// persistence under its own name, so a saved one is restored as this type.
    /// </summary>
    [Persist]
    public class CSVDataset : Dataset
    {
        public CSVDataset(string name)
            : base(name)
        {
        }

        protected CSVDataset(PersistentStorage ps)
            : base(ps)
        {
        }
    }
}
