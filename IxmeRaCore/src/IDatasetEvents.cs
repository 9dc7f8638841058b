using System.Linq;

namespace IxmeRa.Core
{
    /// <summary>
    /// A set of interface events that broadcast changes to the Dataset.
    /// </summary>
    public interface IDatasetEvents
    {
        /// <summary>
        /// The underlying source connection string has been modified. 
        /// This can mean either a format change, location change or both.
        /// Actual data has not changed.
        /// </summary>
        void DatasetSourceChanged();

        /// <summary>
        /// The Dataset has changed - its variables or cases may have changed.
        /// </summary>
        void DatasetChanged();

        /// <summary>
        /// A variable has been added to the dataset.
        /// </summary>
        /// <param name="var">The variable.</param>
        void DatasetVariableAdded(Variable var);
        
        /// <summary>
        /// A variable has been removed from the dataset.
        /// </summary>
        /// <param name="var">The variable.</param>
        void DatasetVariableRemoved(Variable var);

        /// <summary>
        /// The variable properties have been modified - the underlying data has not changed.
        /// </summary>
        /// <param name="variable">The variable.</param>
        void VariablePropertiesChanged(Variable variable);

        /// <summary>
        /// The variable has been completely changed - all properties and data may be different.
        /// </summary>
        /// <param name="variable">The variable.</param>
        void VariableDataChanged(Variable variable);
    }
}
