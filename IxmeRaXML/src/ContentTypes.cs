using System;

namespace IxmeRa.XML
{
    /// <summary>
    /// Content display mode. 
    /// </summary>
    [Flags]
    public enum ContentTypes
    {
        /// <summary>
        /// Flags, so modes combine; none is zero and shows no content.
        /// </summary>
        none = 0,
        report = 1,
        dataset = 2,
        overview = 4,
    };
}
