using IxmeRa.Stdlib;

namespace IxmeRa.Core
{
    /// <summary>
    /// [EnableTypeLookup] marks this enum for lookup by name.
    /// </summary>
    [EnableTypeLookup]
    public enum AllowedMeasurementScales
    {
        Any, Absolute, Categorical, Quantitative, None,
        /// <summary>
        /// Choices offered by the scale buttons of the variable selector.
        /// </summary>
        All, Continuous, CategoricalAndRatio, Ratio
    }
}
