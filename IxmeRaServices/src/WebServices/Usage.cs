using System;

namespace IxmeRa.Services.WebServices
{
    /// <summary>
    /// The type of the add-in's user setting FeatureUsage (002 Properties/Settings.Designer.cs),
    /// which the settings store as XML. Nothing reads or fills it yet, so it holds nothing.
    /// </summary>
    [Serializable]
    public class Usage
    {
    }
}
