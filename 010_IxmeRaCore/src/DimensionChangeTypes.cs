namespace IxmeRa.Core
{
    public enum DimensionChangeTypes
    {
        /// <summary>
        /// These values distinguish growth from shrinkage when a dimension's levels change.
        /// </summary>
        AddedLevels, RemovedLevels
    }
}
