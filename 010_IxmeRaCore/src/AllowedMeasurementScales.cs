using IxmeRa.Stdlib;

namespace IxmeRa.Core
{
    /// <summary>
    /// [EnableTypeLookup] marks this enum for lookup by name.
    /// </summary>
    [EnableTypeLookup]
    public enum AllowedMeasurementScales
    {
        Any, Absolute, Categorical, Quantitative, None
    }
}
