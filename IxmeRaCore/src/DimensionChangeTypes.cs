namespace IxmeRa.Core
{
    public enum DimensionChangeTypes
    {
        /// <summary>
        /// These values distinguish growth from shrinkage when a dimension's levels change.
        /// </summary>
        AddedLevels, RemovedLevels,
        /// <summary>
        /// A resized index dimension reports growth and shrinkage under these names.
        /// </summary>
        Expand = AddedLevels, Truncate = RemovedLevels
    }
}
